using System;

namespace GARVEDEX.Common {
	/// <summary>
	/// Mutable, unlike System.Tuple; name clashes with System.Tuple where both namespaces are
	/// imported, so callers write it fully qualified.
	/// Serializable requires T, X and Y to be serializable too.
	/// </summary>
	[Serializable]
	public sealed class Tuple<T, X, Y> {
		private T first;
		private X second;
		private Y third;

		/// <summary>
		/// Parameterless constructor leaves all three values at their type defaults.
		/// </summary>
		public Tuple() {
			Value1 = default(T);
			Value2 = default(X);
			Value3 = default(Y);
		}
		public Tuple(T f, X s, Y t) {
			Value1 = f;
			Value2 = s;
			Value3 = t;
		}

		public T Value1 {
			get { return first; }
			set { first = value; }
		}
		public X Value2 {
			get { return second; }
			set { second = value; }
		}
		public Y Value3 {
			get { return third; }
			set { third = value; }
		}
	};
}
