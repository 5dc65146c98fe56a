// Stand-in for namespaces of Mono.Android that the code imports and uses nothing of (each holds one internal type so that the using resolves).
namespace Android.Appwidget { internal class Placeholder { } }
namespace Android.Telephony { internal class Placeholder { } }
namespace Android.Text { internal class Placeholder { } }
namespace Java.Net { internal class Placeholder { } }
namespace Java.Util.Logging { internal class Placeholder { } }
