using System;

namespace ApacheLogsView {
	/// <summary>
	/// Mutable, unlike System.Tuple; name clashes with System.Tuple inside this namespace.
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
			SetF(default(T));
			SetS(default(X));
			SetT(default(Y));
		}
		public Tuple(T f, X s, Y t) {
			SetF(f);
			SetS(s);
			SetT(t);
		}

		public T GetF() {
			return first;
		}
		public void SetF(T value) {
			first = value;
		}
		public X GetS() {
			return second;
		}
		public void SetS(X value) {
			second = value;
		}
		public Y GetT() {
			return third;
		}
		public void SetT(Y value) {
			third = value;
		}
	};
}
