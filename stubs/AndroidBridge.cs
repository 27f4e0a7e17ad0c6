// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject): there is no device or
// Java here. An object keeps what it is told; a plain Call, such as startActivity, prints the call
// with what its argument was given.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class AndroidJavaObject {
		readonly string name;
		readonly List<string> told = new List<string>();

		public AndroidJavaObject (string className, params object[] args) { name = className; }

		public T GetStatic<T> (string fieldName) {
			string field = name + "." + fieldName;
			return (T)(typeof(T) == typeof(string) ? (object)field : new AndroidJavaObject(field));
		}

		public T Call<T> (string methodName, params object[] args) {
			told.Add(Describe(methodName, args));
			return (T)(object)this;
		}

		public void Call (string methodName, params object[] args) {
			Console.WriteLine(name + "." + Describe(methodName, args));
		}

		public override string ToString () { return name + " {" + string.Join(", ", told) + "}"; }

		static string Describe (string methodName, object[] args) { return methodName + "(" + string.Join(", ", args) + ")"; }
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) : base(className) { }
	}
}
