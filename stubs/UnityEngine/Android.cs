// Stand-in of the Unity engine: the Java bridge. There is no Android device here: each call the
// scripts make is printed as one line, "android: ...".
using System.Linq;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly string className;

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			if (!(this is AndroidJavaClass)) Print("new " + className, args);
		}

		public override string ToString() { return className; }

		static void Print(string call, object[] args)
		{
			Engine.Output.WriteLine("android: " + call + "(" + string.Join(", ", args.Select(a => a is string s ? "\"" + s + "\"" : a)) + ")");
		}

		/// <summary>The Java answer: an object handle, a static field's name for strings, else the default.</summary>
		static T Answer<T>(string description)
		{
			if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaClass(description);
			if (typeof(T) == typeof(string)) return (T)(object)description;
			return default(T);
		}

		public void Call(string methodName, params object[] args) { Print(className + "." + methodName, args); }

		public T Call<T>(string methodName, params object[] args)
		{
			Print(className + "." + methodName, args);
			return Answer<T>(className + "." + methodName + "()");
		}

		public T GetStatic<T>(string fieldName)
		{
			Engine.Output.WriteLine("android: " + className + "." + fieldName);
			return Answer<T>(typeof(T) == typeof(string) ? fieldName : className + "." + fieldName);
		}

		public T CallStatic<T>(string methodName, params object[] args) { return Call<T>(methodName, args); }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
