// Stand-in for the phone's Java side, a device: each call is written to the console as class,
// method and arguments, and object results are stand-ins too.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        protected readonly string ClassName;

        public AndroidJavaObject(string className, params object[] args)
        {
            ClassName = className;
            Write("new", args);
        }

        /// <summary>
        /// A call typed as an object gives this object back, as the intent's setters do.
        /// </summary>
        public T Call<T>(string methodName, params object[] args)
        {
            Write(methodName, args);
            return this is T ? (T)(object)this : default(T);
        }

        public void Call(string methodName, params object[] args)
        {
            Write(methodName, args);
        }

        protected void Write(string methodName, object[] args)
        {
            Console.WriteLine("{0}.{1}({2})", ClassName, methodName, string.Join(", ", args));
        }

        public override string ToString()
        {
            return ClassName;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }

        /// <summary>
        /// A string field gives its own name; an object field a new stand-in object.
        /// </summary>
        public T GetStatic<T>(string fieldName)
        {
            return typeof(T) == typeof(string) ? (T)(object)fieldName : (T)(object)new AndroidJavaObject(ClassName + "." + fieldName);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            Write(methodName, args);
            return (T)(object)new AndroidJavaObject(ClassName + "." + methodName);
        }
    }
}
