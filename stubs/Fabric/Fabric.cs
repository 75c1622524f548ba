// Stand-in of the Fabric bindings (Crashlytics, Answers): kits are taken and nothing is reported.
using Android.Content;

namespace Bindings.FabricSdk
{
	public abstract class Kit : Java.Lang.Object { }

	public class Fabric : Java.Lang.Object
	{
		public static Fabric With (Context context, params Kit[] kits) => new Fabric ();
	}
}

namespace Bindings.CrashlyticsKit
{
	public class Crashlytics : FabricSdk.Kit { }
}

namespace Bindings.AnswersKit
{
	public class Answers : FabricSdk.Kit { }
}
