// Stand-in for the 2DxFX sprite-effect plug-in: blank Behaviours (enabled and the fields set).
using UnityEngine;

public partial class _2dxFX_Shiny_Reflect : MonoBehaviour { }
public partial class _2dxFX_ColorChange : MonoBehaviour { public float _HueShift; }
public partial class _2dxFX_HSV : MonoBehaviour { }
public partial class _2dxFX_AL_HSV : MonoBehaviour { }
public partial class _2dxFX_GoldFX : MonoBehaviour { }
