// Placeholders for outside namespaces that the game only names in using lines (StrangeIoC, Master Audio, Prime31, Google Play Games, uFrame's Invert.MVC/XWing, Unity Standard Assets), written for this project.
namespace strange.extensions.command.impl { public static class StrangeCommandImplPlaceholder { } }
namespace DarkTonic.MasterAudio { public static class MasterAudioPlaceholder { } }
namespace Prime31 { public static class Prime31Placeholder { } }
namespace GooglePlayGames.OurUtils { public static class GooglePlayGamesUtilsPlaceholder { } }
namespace Invert.MVC { public static class InvertMvcPlaceholder { } }
namespace Invert.XWing { public static class InvertXWingPlaceholder { } }
namespace UnityStandardAssets.CrossPlatformInput { public static class CrossPlatformInputPlaceholder { } }
