// Stand-in for plug-in namespaces that the scripts import but call nothing from
// (TextMesh Pro, I2 Localization, scenes, event system, Game Center, receipt validation,
// an audio visualizer, a vibration plug-in, Utils): bare namespaces, no invented types.
namespace TMPro { }
namespace I2.Loc { }
namespace UnityEngine.SceneManagement { }
namespace UnityEngine.EventSystems { }
namespace UnityEngine.SocialPlatforms.GameCenter { }
namespace UnityEngine.Purchasing.Security { }
namespace AudioVisualizer { }
namespace AndroidVibrationPlugin { }
namespace Utils { }
