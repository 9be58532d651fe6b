// Stand-in for the Play Games Java side: with no Java machine here, CreateInstance keeps the class
// name and the arguments that it was given, and the pointer constructor keeps the pointer.
using System;

namespace Google.Developers
{
    public class JavaObjWrapper
    {
        public IntPtr RawObject { get; }
        public string ClassName { get; private set; }
        public object[] Arguments { get; private set; }

        protected JavaObjWrapper()
        {
        }

        public JavaObjWrapper(IntPtr rawObject)
        {
            RawObject = rawObject;
        }

        public void CreateInstance(string clazzName, params object[] args)
        {
            ClassName = clazzName;
            Arguments = args;
        }
    }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public interface Result
    {
    }

    public class GoogleApiClient
    {
    }
}
