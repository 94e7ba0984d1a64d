// Stand-in for the camera filter pack, which can't be had here: each filter that kontrolaEfekata
// puts on the camera, with the fields that it sets. Nothing is rendered; the fields hold the preset.
using UnityEngine;

public class CameraFilterPack_Vision_Tunnel : MonoBehaviour { public float Value, Value2, Intensity; }
public class CameraFilterPack_Vision_Psycho : MonoBehaviour { public float HoleSize, HoleSmooth, Color1, Color2; }
public class CameraFilterPack_Vision_AuraDistortion : MonoBehaviour { public float Twist, Speed, PosX, PosY; }
public class CameraFilterPack_Vision_Aura : MonoBehaviour { public float Twist, Speed, PosX, PosY; }
public class CameraFilterPack_TV_Video3D : MonoBehaviour { }
public class CameraFilterPack_TV_VHS_Rewind : MonoBehaviour { public float Cryptage, Parasite, Parasite2; }
public class CameraFilterPack_TV_BrokenGlass : MonoBehaviour { public float Broken_Small, Broken_Medium, Broken_High, Broken_Big, LightReflect; }
public class CameraFilterPack_Special_Bubble : MonoBehaviour { public float X, Y, Rate; }
public class CameraFilterPack_Pixelisation_OilPaintHQ : MonoBehaviour { public float Value; }
public class CameraFilterPack_Oculus_NightVision5 : MonoBehaviour { public float FadeFX, _Size, _Smooth, _Dist; }
public class CameraFilterPack_Light_Water2 : MonoBehaviour { public float Speed, Speed_X, Speed_Y, Intensity; }
public class CameraFilterPack_Light_Water : MonoBehaviour { public float Size, Alpha, Distance, Speed; }
public class CameraFilterPack_Light_Rainbow : MonoBehaviour { public float Value; }
public class CameraFilterPack_Gradients_NeonGradient : MonoBehaviour { public float Switch, Fade; }
public class CameraFilterPack_FX_Screens : MonoBehaviour { public float Tiles, Speed, PosX, PosY; }
public class CameraFilterPack_FX_Mirror : MonoBehaviour { }
public class CameraFilterPack_FX_Hypno : MonoBehaviour { public float Speed, Red, Green, Blue; }
public class CameraFilterPack_FX_Drunk2 : MonoBehaviour { }
public class CameraFilterPack_FX_Drunk : MonoBehaviour { public float Value; }
public class CameraFilterPack_EyesVision_2 : MonoBehaviour { public float _EyeWave, _EyeSpeed, _EyeMove, _EyeBlink; }
public class CameraFilterPack_Distortion_Wave_Horizontal : MonoBehaviour { public float WaveIntensity; }
public class CameraFilterPack_Distortion_Noise : MonoBehaviour { public float Distortion; }
public class CameraFilterPack_Distortion_Lens : MonoBehaviour { public float CenterX, CenterY, Distortion; }
public class CameraFilterPack_Distortion_Heat : MonoBehaviour { public float Distortion; }
public class CameraFilterPack_Distortion_Flush : MonoBehaviour { }
public class CameraFilterPack_Distortion_Flag : MonoBehaviour { public float Distortion; }
public class CameraFilterPack_Distortion_FishEye : MonoBehaviour { public float Distortion; }
public class CameraFilterPack_Distortion_Dream2 : MonoBehaviour { public float Distortion, Speed; }
public class CameraFilterPack_Distortion_Dissipation : MonoBehaviour { public float Dissipation; }
public class CameraFilterPack_Distortion_BlackHole : MonoBehaviour { public float PositionX, PositionY, Size, Distortion; }
public class CameraFilterPack_Distortion_BigFace : MonoBehaviour { public float Distortion; }
