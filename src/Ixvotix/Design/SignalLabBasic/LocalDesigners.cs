namespace Ixvotix.Design.SignalLabBasic
{
    using Vcl;

    public class LocalComponentDesigner : VclComponentDesigner
    {
        public LocalComponentDesigner()
        {
            bool ok = false;
            try
            {
                // Runs after the base constructor: the engine is loaded before the designer asks
                // it for editors. If Module1.bhk throws, ok stays false and the finally disposes
                // before the exception propagates.
                Module1.bhk();
                ok = true;
            }
            finally
            {
                if (!ok)
                    Dispose(true);
            }
        }
    }

    public class LocalPropertyEditor : VclPropertyEditor
    {
        public LocalPropertyEditor()
        {
            bool ok = false;
            try
            {
                // Same pattern as LocalComponentDesigner: dispose only if Module1.bhk throws.
                Module1.bhk();
                ok = true;
            }
            finally
            {
                if (!ok)
                    Dispose(true);
            }
        }
    }
}
