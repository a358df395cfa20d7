// Stand-in for the common library of Stan's Assets plug-ins (SA.Common): the singleton holder and the
// result that the plug-ins' results share.
namespace SA.Common.Pattern {

	public static class Singleton<T> where T : class, new () {

		static T instance;

		public static T Instance {
			get { return instance ?? (instance = new T ()); }
		}
	}
}

namespace SA.Common.Models {

	public class Result {
		public bool isSuccess;
	}
}
