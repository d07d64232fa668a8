/*
 * Wraps one native engine dispatcher, known by an integer handle, and exposes its name, its member
 * pins and the static list of all dispatchers. Counts, names and pins are read from the engine
 * through Module1 on every access, and none of them is cached. IntNotify mirrors the engine's
 * notices into Module1.DispatcherHandles: a delete drops the handle's entry, and any other action
 * passes the handle to DispatcherFromHandle.
 */
namespace OpenWire.Proxy
{
    using System;
    using System.ComponentModel.Design;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using Vcl;
    using OpenWire.Native;

    public partial class StateDispatcher
    {
        /// <summary>
        /// The engine's handle for this dispatcher, passed to every per-instance Module1 call.
        /// </summary>
        internal int fHandle;
        /// <summary>
        /// Created once by the static constructor and kept in a static field.
        /// </summary>
        private static unsafe VCLDispatcherSynchronizer* fSynchronizer;

        public static int DispatcherCount
        {
            get
            {
                int count = Module1.VCL_GetDispatcherCount();
                return count;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsUniqueName(string name)
        {
            int index = 0;
            // The search is linear and case-sensitive, and the count is read again on each pass. A
            // dispatcher whose name handle is 0 reads as "", so IsUniqueName("") is false once any
            // unnamed dispatcher exists; with no dispatchers every name counts as unique.
            while (index < StateDispatcher.DispatcherCount)
            {
                if (StateDispatcher.get_Dispatchers(index).Name == name)
                {
                    return false;
                }
                index = index + 1;
            }
            return true;
        }

        public unsafe string Name
        {
            get
            {
                int nameHandle;
                string result;
                string name = null;
                nameHandle = Module1.VCL_GetDispatcherName(this.fHandle);
                if (nameHandle == 0)
                {
                    result = "";
                    return result;
                }
                // The managed copy is made before VCL_DestroyAnsiString releases the native
                // string.
                sbyte* chars = Module1.VCL_GetCString(nameHandle);
                name = new string(chars);
                Module1.VCL_DestroyAnsiString(nameHandle);
                result = name;
                return result;
            }
            set
            {
                // value is converted to a native ANSI buffer, which VCL_SetDispatcherName
                // receives.
                sbyte* chars = Module1.StringToAnsi(value);
                Module1.VCL_SetDispatcherName(this.fHandle, chars);
                // The buffer from Module1.StringToAnsi is released with FreeHGlobal once
                // VCL_SetDispatcherName has returned.
                IntPtr buffer = new IntPtr((void*) chars);
                Marshal.FreeHGlobal(buffer);
            }
        }

        public int ConnectedPinCount
        {
            get
            {
                int count = Module1.VCL_GetDispatcherPinCount(this.fHandle);
                return count;
            }
        }

        static unsafe StateDispatcher()
        {
            // Registers for the engine's dispatcher notices.
            StateDispatcher.fSynchronizer = Module1.NewDispatcherSynchronizer();
        }

        /// <summary>
        /// Internal, so code outside the assembly obtains dispatchers through get_Dispatchers
        /// rather than from raw handles.
        /// </summary>
        internal StateDispatcher(int handle)
        {
            this.fHandle = handle;
        }

        /// <summary>The i-th of the engine's dispatchers.</summary>
        public static StateDispatcher get_Dispatchers(int index)
        {
            return Module1.DispatcherFromHandle(Module1.VCL_GetDispatcher(index));
        }

        /// <summary>The i-th member pin.</summary>
        public Pin this[int index]
        {
            get { return Module1.PinFromHandle(Module1.VCL_GetDispatcherPin(this.fHandle, index)); }
        }

        /// <summary>The pin the i-th member was placed after, or null.</summary>
        public Pin get_AfterPins(int index)
        {
            return Module1.PinFromHandle(Module1.VCL_GetDispatcherAfterPin(this.fHandle, index));
        }

        /// <summary>The engine's dispatcher notices keep the handle map.</summary>
        internal static void IntNotify(EVCL_PIN_ACTION Action, int handle)
        {
            if (Action == EVCL_PIN_ACTION.VCL_PIN_NOTIFY_DELETE)
                Module1.DispatcherHandles.Remove(handle);
            else
                Module1.DispatcherFromHandle(handle);
        }
    }
}
