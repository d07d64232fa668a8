/*
 * Declares the native surface the managed side of the program calls into. It holds start-up and
 * shut-down state in static fields pinned at fixed addresses, and declares extern methods with no
 * managed bodies. Some methods bind to named exports of VclEngine, the C library or libm; the
 * rest, marked Unmanaged with no DllImport, bind to native code inside this module. Most methods
 * take an int first argument, and several creators return an int, so values from one call are
 * passed to the next as untyped handles. Pointer layout, string encoding and buffer lifetime are
 * left entirely to each caller.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using b;
using Ixvotix.SignalLab.VclStruct;
using std;

internal partial class Module1
{
    /// <summary>
    /// Every static field here carries FixedAddressValueType, which keeps the field at one address
    /// for its whole lifetime so native code can hold a pointer to it. Without the attribute, a
    /// pointer taken earlier could stop referring to the field. Uninitialized is a plain signed int
    /// kept this way.
    /// </summary>
    [FixedAddressValueType]
    internal static int Uninitialized;
    /// <summary>
    /// InitializedNative, InitializedVtables, InitializedPerProcess and InitializedPerAppDomain all
    /// use the Progress.State type. Each stage holds its own value, so writing one stage's state
    /// never overwrites another's, and each can be checked separately.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress.State InitializedNative;
    /// <summary>
    /// A C# bool field occupies one byte, so native code that reads it through its fixed address
    /// must read a single byte, not a four-byte integer.
    /// </summary>
    [FixedAddressValueType]
    internal static bool IsDefaultDomain;
    [FixedAddressValueType]
    internal static Progress.State InitializedVtables;
    /// <summary>
    /// Signed int at a fixed address. Its address can be passed as the int* that
    /// InterlockedIncrement and InterlockedDecrement below expect. Because the type is int, a count
    /// past 2147483647 would wrap to a negative number.
    /// </summary>
    [FixedAddressValueType]
    internal static int AllDomainsCount;
    [FixedAddressValueType]
    internal static Progress.State InitializedPerProcess;
    [FixedAddressValueType]
    internal static Progress.State InitializedPerAppDomain;
    /// <summary>
    /// Unsigned 32-bit size. In C#'s default unchecked context, decrementing it at 0 wraps to
    /// 4294967295 instead of going negative, so any code that lowers it must test for zero first.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;
    /// <summary>
    /// A pointer to a run of unmanaged function pointers, each taking no arguments and returning
    /// nothing. If this and the field below are used as begin and end, C# pointer subtraction
    /// counts elements, not bytes. For example, with 8-byte pointers, addresses 0x1000 and 0x1018
    /// give end minus begin equal to 3.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitbegin_app_domain;
    /// <summary>
    /// Same element type as the field above. Dereferencing either is only meaningful while the
    /// storage they point at is still allocated by whoever set them.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitend_app_domain;
    /// <summary>
    /// An untyped native pointer. Managed code cannot inspect what it points at; only native code
    /// that knows the layout can use it.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static void* AtExitLock;
    /// <summary>
    /// Signed int counter at a fixed address, shaped to be passed by address to the int* parameters
    /// of InterlockedIncrement and InterlockedDecrement.
    /// </summary>
    [FixedAddressValueType]
    internal static int AtExitLockRefCount;

    /// <summary>
    /// Declared with MethodImplOptions.Unmanaged and no DllImport, so the runtime binds it to
    /// native code in this same module rather than to a library export. Each such declaration in
    /// this class follows that rule. It returns an untyped pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void* _getFiberPtrId();

    /// <summary>
    /// Like most imports below, this names VclEngine and sets PreserveSig, so a native return value
    /// comes back as is instead of being turned into an exception. SetLastError makes the runtime
    /// save the OS error code after the call for Marshal.GetLastWin32Error; another SetLastError
    /// import called afterwards replaces the saved value. Cdecl means the caller pops the
    /// arguments.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "_amsg_exit", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern void _amsg_exit(int p0);

    /// <summary>
    /// Takes no arguments and returns nothing; bound to native code in this module.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void __security_init_cookie();

    /// <summary>
    /// Declared StdCall, so the callee pops its own argument. On 32-bit x86, a convention that does
    /// not match the export unbalances the stack. The parameter is unsigned, so a C# int must be
    /// cast, and a cast of -1 arrives as 4294967295.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "Sleep", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern void Sleep(uint p0);

    /// <summary>
    /// This overload and the next both bind the ThrowModuleLoadException export and differ only in
    /// the second parameter. C# overload resolution picks the declaration, and the runtime marshals
    /// arguments to match it. CharSet.None behaves as ANSI, so characters with no equivalent in the
    /// current code page may be replaced in the native copy of the string.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "ThrowModuleLoadException", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern void ThrowModuleLoadException(string p0, Exception p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "ThrowModuleLoadException", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern void ThrowModuleLoadException(string p0);

    /// <summary>
    /// Takes no arguments and returns nothing. Any outcome is visible only through the native
    /// side's own effects or through the saved last error.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "ValidateModuleLoad", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern void ValidateModuleLoad();

    /// <summary>
    /// Passes two managed Exception objects to a Cdecl export, in the order given. Swapping them
    /// changes which one native code receives first.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "ThrowNestedModuleLoadException", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern void ThrowNestedModuleLoadException(Exception p0, Exception p1);

    /// <summary>
    /// The EventHandler is marshalled as a native-callable function pointer. That pointer is only
    /// valid while the delegate object is alive, so if native code keeps it to call later, the
    /// caller must hold a reference to the same delegate for at least that long.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "RegisterModuleUninitializer", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern void RegisterModuleUninitializer(EventHandler p0);

    /// <summary>
    /// Both this and the next import take no arguments and return nothing. They bind to separate
    /// VclEngine exports through the Cdecl convention.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "_cexit", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern void _cexit();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "terminate", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern void terminate();

    /// <summary>
    /// _encode_pointer, _decode_pointer and _encoded_null all pass and return untyped pointers. The
    /// declarations give the bits no type, so a value from one of them only has meaning to native
    /// code that receives it back.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "_encode_pointer", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern void* _encode_pointer(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "_decode_pointer", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern void* _decode_pointer(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "_encoded_null", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern void* _encoded_null();

    /// <summary>
    /// ThisCall passes the first argument as the this pointer of a native member function, so p0
    /// must point at a live locale.facet. The returned pointer is whatever the export hands back
    /// and carries no ownership information here.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "FacetDecref", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern locale.facet* FacetDecref(locale.facet* p0);

    /// <summary>
    /// With ThisCall, p0 is the object being constructed and must already point at storage large
    /// enough for an ad. p1 is the second argument. The overload further down with an sbyte* source
    /// binds the same export, and C# overload resolution picks between them by the type of the
    /// second argument.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "ConstructString", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern ad* ConstructString(ad* p0, ad* p1);

    /// <summary>
    /// ThisCall with a single argument, so p0 is the this pointer of the ad being destroyed. Using
    /// p0 as an ad afterwards reads whatever native code left behind.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "DestroyString", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern void DestroyString(ad* p0);

    /// <summary>
    /// Returns a raw byte pointer. In C#, new string(ptr) on an sbyte* reads bytes up to the first
    /// zero byte and decodes them, so the pointer must point at zero-terminated text when read.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "StringCStr", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern sbyte* StringCStr(ad* p0);

    /// <summary>
    /// The @ lets the C# keyword new serve as the method name; the export bound is the C library
    /// malloc. By the C standard, malloc returns a null pointer when it cannot allocate, and a size
    /// of 0 may yield either null or a unique pointer. The result must be checked before it is
    /// written through.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("libc", EntryPoint = "malloc", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern void* @new(uint p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("libc", EntryPoint = "free", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern void delete(void* p0);

    /// <summary>
    /// Takes one untyped pointer and returns nothing, through the Cdecl convention.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "DeleteArray", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern void DeleteArray(void* p0);

    /// <summary>
    /// This and ExitNative each pass a single int by value through the Cdecl convention and return
    /// nothing.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "ReportNativeError", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern void ReportNativeError(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "ExitNative", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern void ExitNative(int p0);

    /// <summary>
    /// Three overloads bind the ConstructException export: this one with an exception* source, one
    /// with an sbyte** and one with no extra argument. Under ThisCall, p0 is always the object
    /// being built and must point at storage sized for an exception.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "ConstructException", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern exception* ConstructException(exception* p0, exception* p1);

    /// <summary>
    /// ThisCall destructor form: p0 is the this pointer of the exception being torn down.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "DestroyException", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern void DestroyException(exception* p0);

    /// <summary>
    /// Takes no arguments and returns nothing, through the Cdecl convention.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "abort", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern void abort();

    /// <summary>
    /// Takes a pointer to an _EXCEPTION_POINTERS record and returns an int. The record must stay
    /// valid for the length of the call.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "__FrameUnwindFilter", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    /// <summary>
    /// StdCall import taking the address of a signed int. Because native code reads and writes
    /// through that address, the int must not move during the call. A local, a fixed-statement
    /// pointer, or a FixedAddressValueType static field such as AtExitLockRefCount meets that.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "InterlockedDecrement", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int InterlockedDecrement(int* p0);

    /// <summary>
    /// Same shape as InterlockedDecrement: StdCall, int* in, int out. It suits the same
    /// fixed-address counters.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "InterlockedIncrement", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int InterlockedIncrement(int* p0);

    /// <summary>
    /// Binds the C library memcmp, which compares p2 bytes and returns a negative, zero or positive
    /// int according to the first differing byte. For example, the bytes 01 02 and 01 05 compare
    /// negative. A count of 0 returns 0.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("libc", EntryPoint = "memcmp", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int memcmp(void* p0, void* p1, uint p2);

    /// <summary>
    /// Binds the C library memcpy, which copies p2 bytes from p1 to p0 and returns p0. By the C
    /// standard, the two regions must not overlap; overlapping copies are undefined.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("libc", EntryPoint = "memcpy", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern void* memcpy(void* p0, void* p1, uint p2);

    /// <summary>
    /// Binds log from the C math library, the natural logarithm. By the C standard, log(1) is 0,
    /// log(0) is negative infinity, and a negative argument yields NaN.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("libm.so.6", EntryPoint = "log", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern double log(double p0);

    /// <summary>
    /// StdCall import taking a zero-terminated byte string and returning an untyped pointer. A C#
    /// string has to be turned into bytes ending in a 0 before it can be passed here.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_LoadLibrary", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern void* VCL_LoadLibrary(sbyte* p0);

    /// <summary>
    /// Takes nothing and returns an int through the Cdecl convention.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "__CxxQueryExceptionSize", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern int __CxxQueryExceptionSize();

    /// <summary>
    /// Passes one untyped pointer and returns an int. The int is passed back as is because
    /// PreserveSig is set.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "__CxxDetectRethrow", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int __CxxDetectRethrow(void* p0);

    /// <summary>
    /// Setter shape shared by the Integer, Cardinal, Double, String, Object and Method property
    /// calls: an int handle, a zero-terminated property name, then the value, with an int result.
    /// The matching getters take an out pointer that native code writes through instead, so it must
    /// address a local or fixed variable.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_SetIntegerProperty", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_SetIntegerProperty(int p0, sbyte* p1, int p2);

    /// <summary>
    /// Takes the same kind of void* that VCL_GetBinaryData writes through its void** parameter, and
    /// returns nothing.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_ReleaseBinaryData", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern void VCL_ReleaseBinaryData(void* p0);

    /// <summary>
    /// Passes a single int handle and returns an int through StdCall.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_Delete", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern int VCL_Delete(int p0);

    /// <summary>
    /// The trailing bool is marshalled as one byte (U1), so true arrives as 1 and false as 0 rather
    /// than as a four-byte value. The name is a zero-terminated byte string, and the int result can
    /// be passed as p0 to the other int-handle calls.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_NewComponent", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_NewComponent(sbyte* p0, int p1, int p2, [MarshalAs(UnmanagedType.U1)] bool p3);

    /// <summary>
    /// Takes the int that VCL_CreateAnsiString returns and returns nothing.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_DestroyAnsiString", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern void VCL_DestroyAnsiString(int p0);

    /// <summary>
    /// Passes an untyped pointer and an int through Cdecl and returns nothing.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "__CxxUnregisterExceptionObject", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

    /// <summary>
    /// Takes a window pointer, a zero-terminated name, six ints in a fixed order, and a one-byte
    /// bool. Swapping any two ints passes different values with no error from the runtime, since
    /// all six share a type.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_NewControlSize", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_NewControlSize(HWND__* p0, sbyte* p1, int p2, int p3, int p4, int p5, int p6, int p7, [MarshalAs(UnmanagedType.U1)] bool p8);

    /// <summary>
    /// Four arguments through Cdecl: three untyped pointers with an int in third place. It returns
    /// an int.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "__CxxExceptionFilter", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    /// <summary>
    /// Arguments are a list handle, an int and a zero-terminated string. VCL_GetStringsCount,
    /// VCL_CreateStringList and VCL_GetStringsItem take or return the same int handle.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_SetStringsItem", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern void VCL_SetStringsItem(int p0, int p1, sbyte* p2);

    /// <summary>
    /// Passes an int handle, an untyped pointer and an int. The pointer carries no length of its
    /// own, so native code gets no size beyond that trailing int.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_SetBinaryData", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_SetBinaryData(int p0, void* p1, int p2);

    /// <summary>
    /// Cardinal variant of the setter shape. The value is uint, so a C# int must be cast, and -1
    /// arrives as 4294967295.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_SetCardinalProperty", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_SetCardinalProperty(int p0, sbyte* p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetStringsCount", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern int VCL_GetStringsCount(int p0);

    /// <summary>
    /// Native code writes a pointer through p1 and an int through p2, so both must address live
    /// writable storage. The void* written is the kind VCL_ReleaseBinaryData takes.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetBinaryData", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_GetBinaryData(int p0, void** p1, int* p2);

    /// <summary>
    /// Returns a raw byte pointer for an int argument. new string(ptr) in C# reads it up to the
    /// first zero byte.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetCString", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern sbyte* VCL_GetCString(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_CreateStringList", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern int VCL_CreateStringList();

    /// <summary>
    /// Takes two untyped pointers through Cdecl and returns an int.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "__CxxRegisterExceptionObject", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetControlHandle", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern int VCL_GetControlHandle(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_AssignToObject", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern void VCL_AssignToObject(int p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetStringsItem", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern int VCL_GetStringsItem(int p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_ErrorNotification", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern int VCL_ErrorNotification(int p0);

    /// <summary>
    /// Getter form: native code writes an int through p2, and the function's own int return is
    /// separate from that written value.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetObjectProperty", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_GetObjectProperty(int p0, sbyte* p1, int* p2);

    /// <summary>
    /// BufferToProxy, ProxyToBuffer and SendBufferProxy each take an int and a TSLUniVCBufferProxy*
    /// and are bound to native code in this module. If the struct lives inside a managed object, it
    /// must be pinned with a fixed statement for the call so its address cannot change while native
    /// code uses it.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public unsafe static extern void BufferToProxy(int p0, TSLUniVCBufferProxy* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public unsafe static extern void ProxyToBuffer(int p0, TSLUniVCBufferProxy* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public unsafe static extern void SendBufferProxy(int p0, TSLUniVCBufferProxy* p1);

    /// <summary>
    /// This DllImport names no CallingConvention, so it uses the platform default (Winapi, which is
    /// StdCall on 32-bit Windows). The same holds for GetNamedPin and the Blend, Point, Color,
    /// Interpolation and Factor imports below.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "InitializeLibrary")]
    public static extern void InitializeLibrary();

    /// <summary>
    /// Bound to native code in this module. It takes an int and two zero-terminated byte strings
    /// and returns an int.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public unsafe static extern int ConnectNamedPins(int p0, sbyte* p1, sbyte* p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "GetNamedPin")]
    public unsafe static extern int GetNamedPin(int p0, sbyte* p1);

    /// <summary>
    /// SetOwnerObject, SetParentObject, ReleaseObject, DestroyObject and GetObjectHandle all bind
    /// to native code in this module and work only with int values. Their argument order (first
    /// int, then second) is the only distinction the declarations make between the two objects.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void SetOwnerObject(int p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void ReleaseObject(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void SetParentObject(int p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void DestroyObject(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern int GetObjectHandle(int p0);

    /// <summary>
    /// Takes a zero-terminated class name and returns an int. That int is of the same type as the
    /// handles the other calls accept.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public unsafe static extern int CreateComponentByClass(sbyte* p0);

    /// <summary>
    /// Takes two pointer-and-int pairs and returns an int. Each pointer is paired with the int that
    /// follows it.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public unsafe static extern int ComparePinNames(sbyte* p0, int p1, sbyte* p2, int p3);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "ConstructString", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern ad* ConstructString(ad* p0, sbyte* p1);

    /// <summary>
    /// Passes a window pointer through StdCall. VCL_GetApplicationHandle returns the same pointer
    /// type.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_SetApplicationHandle", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern void VCL_SetApplicationHandle(HWND__* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_SetComponentList", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern int VCL_SetComponentList(int p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_RemoveCollectionNotifier", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern void VCL_RemoveCollectionNotifier(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetCardinalProperty", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_GetCardinalProperty(int p0, sbyte* p1, uint* p2);

    /// <summary>
    /// Takes an int handle, a property name and two untyped pointers. VCL_SetMethodPropertyAndType
    /// adds a fifth int argument to the same shape.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_SetMethodProperty", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_SetMethodProperty(int p0, sbyte* p1, void* p2, void* p3);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetPropertyEditorValuesCount", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern int VCL_GetPropertyEditorValuesCount(int p0);

    /// <summary>
    /// Takes an int handle and a zero-terminated property name and returns an int.
    /// VCL_GetPropertyEditorValuesCount, VCL_GetPropertyEditorValueItem,
    /// VCL_GetPropertyEditorValueString, VCL_GetPropertyEditorAttributes, VCL_PropertyEditorEdit
    /// and VCL_SetPropertyEditorValueString all take an int first argument of that kind.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetPropertyEditor", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_GetPropertyEditor(int p0, sbyte* p1);

    /// <summary>
    /// StdCall import taking an untyped object pointer and a pointer to a _s__ThrowInfo
    /// description. Both must stay valid for as long as native code uses them.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "_CxxThrowException", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    /// <summary>
    /// Returns an int for an int handle. VCL_ComponetEditorGetVerbCount, VCL_ComponetEditorGetVerb,
    /// VCL_ComponetEditorExecuteVerb and VCL_ComponetEditorEdit take an int first argument of that
    /// kind, and the verb calls add a second int.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetComponentEditor", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern int VCL_GetComponentEditor(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_PropertyEditorEdit", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern int VCL_PropertyEditorEdit(int p0);

    /// <summary>
    /// Returns a raw byte pointer and also writes an int through p2. The int must address a local
    /// or fixed variable.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetStringProperty", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern sbyte* VCL_GetStringProperty(int p0, sbyte* p1, int* p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetApplicationHandle", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern HWND__* VCL_GetApplicationHandle();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_ComponetEditorExecuteVerb", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern void VCL_ComponetEditorExecuteVerb(int p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_CreateAnsiString", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_CreateAnsiString(sbyte* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_SetMethodPropertyAndType", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_SetMethodPropertyAndType(int p0, sbyte* p1, void* p2, void* p3, int p4);

    /// <summary>
    /// Takes an untyped pointer and returns an int through StdCall. The int is passed back as is
    /// because PreserveSig is set.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "DeleteObject", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int DeleteObject(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_ComponetEditorGetVerbCount", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern int VCL_ComponetEditorGetVerbCount(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_SetPropertyEditorValueString", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern void VCL_SetPropertyEditorValueString(int p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "_invalid_parameter_noinfo", CharSet = CharSet.None, CallingConvention = CallingConvention.Cdecl, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern void _invalid_parameter_noinfo();

    /// <summary>
    /// Getter form: native code writes a double through p2. VCL_SetDoubleProperty passes the double
    /// by value instead.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetDoubleProperty", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_GetDoubleProperty(int p0, sbyte* p1, double* p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_SetDoubleProperty", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_SetDoubleProperty(int p0, sbyte* p1, double p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetPropertyEditorValueString", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern int VCL_GetPropertyEditorValueString(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_ComponetEditorEdit", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern int VCL_ComponetEditorEdit(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetPropertyEditorAttributes", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern int VCL_GetPropertyEditorAttributes(int p0);

    /// <summary>
    /// VCL_BeginLoading takes one int and VCL_EndLoading takes two. Both return ints passed back as
    /// is.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_BeginLoading", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern int VCL_BeginLoading(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_EndLoading", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern int VCL_EndLoading(int p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_ComponetEditorGetVerb", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern int VCL_ComponetEditorGetVerb(int p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetRootOwnerHandle", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern int VCL_GetRootOwnerHandle(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_SetObjectProperty", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_SetObjectProperty(int p0, sbyte* p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetIntegerProperty", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_GetIntegerProperty(int p0, sbyte* p1, int* p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "ConstructException", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern exception* ConstructException(exception* p0, sbyte** p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "ConstructException", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern exception* ConstructException(exception* p0);

    /// <summary>
    /// ThisCall with one argument: p0 is the this pointer of an exception, and the result is a raw
    /// byte pointer. new string(ptr) reads it up to its first zero byte.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "ExceptionWhat", CharSet = CharSet.None, CallingConvention = CallingConvention.ThisCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern sbyte* ExceptionWhat(exception* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_SetStringProperty", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_SetStringProperty(int p0, sbyte* p1, sbyte* p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_SetComponentName", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_SetComponentName(int p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetPropertyEditorValueItem", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern int VCL_GetPropertyEditorValueItem(int p0, int p1);

    /// <summary>
    /// Takes two handle-and-name pairs in the order int, sbyte*, int, sbyte*. VCL_ConnectPins,
    /// VCL_IsConnectedToPin, VCL_CanConnectToPin and VCL_IsConnectedToPinByState use the same
    /// four-argument shape.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_ConnectPinsByState", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_ConnectPinsByState(int p0, sbyte* p1, int p2, sbyte* p3);

    /// <summary>
    /// Takes three handle-and-name pairs, six arguments in all. VCL_ConnectPinsByStateAfter and
    /// VCL_CanConnectAfterPin share this exact layout, so a pair placed in the wrong slot still
    /// compiles.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_ConnectAfterPins", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_ConnectAfterPins(int p0, sbyte* p1, int p2, sbyte* p3, int p4, sbyte* p5);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_IsConnectedPin", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_IsConnectedPin(int p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_RemovePinListNotifier", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern void VCL_RemovePinListNotifier(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_IsStateConnectedPin", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_IsStateConnectedPin(int p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_ConnectPins", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_ConnectPins(int p0, sbyte* p1, int p2, sbyte* p3);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetConnectedDispatcher", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_GetConnectedDispatcher(int p0, sbyte* p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetDispatcherName", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern int VCL_GetDispatcherName(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_ConnectPinsByStateAfter", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_ConnectPinsByStateAfter(int p0, sbyte* p1, int p2, sbyte* p3, int p4, sbyte* p5);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetDispatcherAfterPin", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern int VCL_GetDispatcherAfterPin(int p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_CanConnectAfterPin", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_CanConnectAfterPin(int p0, sbyte* p1, int p2, sbyte* p3, int p4, sbyte* p5);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_IsConnectedToPinByState", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_IsConnectedToPinByState(int p0, sbyte* p1, int p2, sbyte* p3);

    /// <summary>
    /// Takes a handle, a name and a trailing int. VCL_ConnectToStateAfterPin inserts one more int
    /// before its second name.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_ConnectToState", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_ConnectToState(int p0, sbyte* p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_ConnectToStateAfterPin", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_ConnectToStateAfterPin(int p0, sbyte* p1, int p2, int p3, sbyte* p4);

    /// <summary>
    /// Takes a handle, a name and an int. VCL_GetConnectedPinCount takes the handle and name alone,
    /// so a count from it can bound the int passed here.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetConnectedPin", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_GetConnectedPin(int p0, sbyte* p1, int p2);

    /// <summary>
    /// Returns PIN_TYPE by value, so the native return must match the managed enum's size and
    /// values for the result to mean anything.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetPinListPinType", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern PIN_TYPE VCL_GetPinListPinType(int p0, sbyte* p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetConnectedAfterPin", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_GetConnectedAfterPin(int p0, sbyte* p1, int p2);

    /// <summary>
    /// Returns a byte pointer and writes an int through p2. VCL_GetConnectionTypeString follows the
    /// same output pattern with one more int argument before the pointer.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetPinDisplayName", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern sbyte* VCL_GetPinDisplayName(int p0, sbyte* p1, int* p2);

    /// <summary>
    /// VCL_GetDispatcherCount takes nothing, VCL_GetDispatcher takes one int, and
    /// VCL_GetDispatcherPinCount and VCL_GetDispatcherPin pair a handle with an int in the same
    /// way.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetDispatcherPinCount", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern int VCL_GetDispatcherPinCount(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetDispatcher", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern int VCL_GetDispatcher(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_IsConnectedToPin", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_IsConnectedToPin(int p0, sbyte* p1, int p2, sbyte* p3);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_RemovePinNotifier", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern void VCL_RemovePinNotifier(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_DisconnectPin", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_DisconnectPin(int p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_SetDispatcherName", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_SetDispatcherName(int p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetConnectedDispatcherCount", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_GetConnectedDispatcherCount(int p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetConnectedPinCount", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_GetConnectedPinCount(int p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetDispatcherPin", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern int VCL_GetDispatcherPin(int p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_IsConnectedToState", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_IsConnectedToState(int p0, sbyte* p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_RemoveDispatcherNotifier", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern void VCL_RemoveDispatcherNotifier(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_CanConnectToState", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_CanConnectToState(int p0, sbyte* p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetConnectionTypeString", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern sbyte* VCL_GetConnectionTypeString(int p0, sbyte* p1, int p2, int* p3);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_GetDispatcherCount", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public static extern int VCL_GetDispatcherCount();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("VclEngine", EntryPoint = "VCL_CanConnectToPin", CharSet = CharSet.None, CallingConvention = CallingConvention.StdCall, ExactSpelling = false, PreserveSig = true, SetLastError = true)]
    public unsafe static extern int VCL_CanConnectToPin(int p0, sbyte* p1, int p2, sbyte* p3);

    /// <summary>
    /// GetActive, GetVisible, GetAutoSize, GetPaused, GetRunning, GetEnabled and the Can calls
    /// return their bool as one byte (U1). Native zero reads as false and any other byte as true.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool GetActive(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool GetVisible(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void SetColor(int p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern int GetColor(int p0);

    /// <summary>
    /// Bound to native code in this module; passes a handle and a zero-terminated byte string.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public unsafe static extern void SetCaption(int p0, sbyte* p1);

    /// <summary>
    /// SetText has two overloads bound to native code in this module: this one with two strings and
    /// the next with one. C# resolves between them by argument count.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public unsafe static extern void SetText(int p0, sbyte* p1, sbyte* p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public unsafe static extern void SetText(int p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void SetFontColor(int p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool GetAutoSize(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void UpdateFont(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern int GetWidth(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern int GetHeight(int p0);

    /// <summary>
    /// GetAngle, SetAngle, GetScaleX, GetScaleY, GetFocusScale and their setters use float, a
    /// 32-bit value, so doubles passed in lose precision in the cast.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern float GetAngle(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void SetAngle(int p0, float p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern float GetScaleX(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void SetScaleX(int p0, float p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern float GetScaleY(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void SetScaleY(int p0, float p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern float GetFocusScale(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void SetFocusScale(int p0, float p1);

    /// <summary>
    /// Returns TGPBlend by value, so the managed struct's layout must match what native code
    /// returns. SetBlend takes a pointer to one instead, which must address a local or pinned
    /// struct for the call.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "GetBlend")]
    public static extern TGPBlend GetBlend(int p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "SetBlend")]
    public unsafe static extern void SetBlend(int p0, int p1, TGPBlend* p2);

    /// <summary>
    /// The count and the indexed get and set share the int second argument. Going by the names,
    /// BeginBlendUpdate and EndBlendUpdate bracket a batch of changes, and they are separate calls
    /// with nothing here pairing them.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "GetBlendCount")]
    public static extern int GetBlendCount(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "ClearBlends")]
    public static extern void ClearBlends(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "AddBlend")]
    public static extern void AddBlend(int p0, float p1, float p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "BeginBlendUpdate")]
    public static extern void BeginBlendUpdate(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "EndBlendUpdate")]
    public static extern void EndBlendUpdate(int p0);

    /// <summary>
    /// Same shape as the blend calls, applied to TGPPointF: returned by value, set through a
    /// pointer, with a count and an indexed int.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "GetPoint")]
    public static extern TGPPointF GetPoint(int p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "SetPoint")]
    public unsafe static extern void SetPoint(int p0, int p1, TGPPointF* p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "GetPointCount")]
    public static extern int GetPointCount(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "ClearPoints")]
    public static extern void ClearPoints(int p0);

    /// <summary>
    /// Unlike its neighbours, this is bound to native code in this module rather than a VclEngine
    /// export. It takes a handle and an int.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void DeletePoint(int p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "BeginPointUpdate")]
    public static extern void BeginPointUpdate(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "EndPointUpdate")]
    public static extern void EndPointUpdate(int p0);

    /// <summary>
    /// GetColorItem and SetColorItem pass colours as ints, while AddColor also takes a float.
    /// ClearColors, BeginColorUpdate and EndColorUpdate take only the handle.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "GetColorItem")]
    public static extern int GetColorItem(int p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "SetColorItem")]
    public static extern void SetColorItem(int p0, int p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "GetColorCount")]
    public static extern int GetColorCount(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "ClearColors")]
    public static extern void ClearColors(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "AddColor")]
    public static extern void AddColor(int p0, int p1, float p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "BeginColorUpdate")]
    public static extern void BeginColorUpdate(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "EndColorUpdate")]
    public static extern void EndColorUpdate(int p0);

    /// <summary>
    /// TGPInterpolationColor is returned by value and set through a pointer, the same contract as
    /// TGPBlend and TGPPointF above.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "GetInterpolationColor")]
    public static extern TGPInterpolationColor GetInterpolationColor(int p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "SetInterpolationColor")]
    public unsafe static extern void SetInterpolationColor(int p0, int p1, TGPInterpolationColor* p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "GetInterpolationColorCount")]
    public static extern int GetInterpolationColorCount(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "ClearInterpolationColors")]
    public static extern void ClearInterpolationColors(int p0);

    /// <summary>
    /// Bound to native code in this module; passes a handle and a 32-bit float.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void SetGamma(int p0, float p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "BeginInterpolationUpdate")]
    public static extern void BeginInterpolationUpdate(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "EndInterpolationUpdate")]
    public static extern void EndInterpolationUpdate(int p0);

    /// <summary>
    /// GetFactor, SetFactor, GetFactorCount, AddFactor and ClearFactors pass factor values as float
    /// and positions as int.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "GetFactor")]
    public static extern float GetFactor(int p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "SetFactor")]
    public static extern void SetFactor(int p0, int p1, float p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "GetFactorCount")]
    public static extern int GetFactorCount(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "AddFactor")]
    public static extern void AddFactor(int p0, float p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("VclEngine", EntryPoint = "ClearFactors")]
    public static extern void ClearFactors(int p0);

    /// <summary>
    /// Minimum, Maximum, Offset and Gain each have a Set, Reset and Apply call. The Set calls take
    /// a 64-bit double, while Reset and Apply take only the handle.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void SetMinimum(int p0, double p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void ResetMinimum(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void ApplyMinimum(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void SetMaximum(int p0, double p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void ResetMaximum(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void ApplyMaximum(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void SetOffset(int p0, double p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void ResetOffset(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void ApplyOffset(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void SetGain(int p0, double p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void ResetGain(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void ApplyGain(int p0);

    /// <summary>
    /// Start, Stop, Pause, Reset, Suspend, Resume, Refresh, Invalidate and Execute each take one
    /// int handle and return nothing. Any failure shows only through the native side's later state,
    /// such as GetRunning or GetPaused.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void Start(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void Stop(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void Pause(int p0);

    /// <summary>
    /// Returns a double. Since PreserveSig is set, the native return value comes back unchanged.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern double GetSampleRate(int p0);

    /// <summary>
    /// The pointer carries no length, and the trailing int is the only other argument. A double[]
    /// pinned with fixed gives a pointer to element 0. For example, 256 doubles occupy 256 × 8 =
    /// 2048 bytes, and the array must stay pinned until the call returns.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public unsafe static extern void WriteSamples(int p0, double* p1, int p2);

    /// <summary>
    /// Native code writes doubles through p1, so it must address writable storage that stays pinned
    /// for the call.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public unsafe static extern void ReadSamples(int p0, double* p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern int GetSampleCount(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void ClearBuffer(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void Reset(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void Suspend(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void Resume(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void Refresh(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void Invalidate(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void Execute(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool GetPaused(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool GetRunning(int p0);

    /// <summary>
    /// The mode is an int with no enum in these declarations. GetOrder/SetOrder,
    /// GetBufferSize/SetBufferSize and GetChannel/SetChannel also pass plain ints.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern int GetMode(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void SetMode(int p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool CanStart(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool CanStop(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool CanPause(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool CanResume(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern int GetOrder(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void SetOrder(int p0, int p1);

    /// <summary>
    /// Returns a byte, so the value lies in 0 to 255. SetAlpha takes a byte too, and an int above
    /// 255 must be cast, which keeps only its low eight bits: 300 becomes 44.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern byte GetAlpha(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void SetAlpha(int p0, byte p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern int GetBufferSize(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void SetBufferSize(int p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern int GetChannel(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void SetChannel(int p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool GetEnabled(int p0);

    /// <summary>
    /// The bool is marshalled as one byte (U1), so true arrives as 1 and false as 0.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void SetEnabled(int p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// Takes and returns a 32-bit float, so double inputs are narrowed on the way in.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern float CalculateValue(int p0, float p1);

    /// <summary>
    /// SetRange and SetSize both take a handle and two ints. Because the two ints share a type,
    /// swapping them still compiles.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void SetRange(int p0, int p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void SetSize(int p0, int p1, int p2);

    /// <summary>
    /// WriteData and ReadData pass a byte pointer and an int. For a managed byte[], a fixed
    /// statement pins it and yields a pointer to element 0 for the length of the call.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public unsafe static extern void WriteData(int p0, byte* p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public unsafe static extern void ReadData(int p0, byte* p1, int p2);

    /// <summary>
    /// Native code writes a bitmap pointer through p1, so p1 must address a writable HBITMAP__*
    /// variable.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public unsafe static extern void GetBitmap(int p0, HBITMAP__** p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern int GetFormat(int p0);

    /// <summary>
    /// Returns a byte in the range 0 to 255. SetTransparency narrows an int to a byte the same way
    /// SetAlpha does.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern byte GetTransparency(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void SetTransparency(int p0, byte p1);

    /// <summary>
    /// SetLeft, SetTop, GetLeft and GetTop move positions as plain signed ints, so negative
    /// coordinates pass through unchanged.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void SetLeft(int p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void SetTop(int p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern int GetLeft(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern int GetTop(int p0);
}
