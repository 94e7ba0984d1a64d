/*
 * Switches a camera image filter among a fixed set of numbered presets. A Space press or a click
 * on one of two button colliders is passed to the slider component on Slajder_i_kliker.
 * OdaberiEfekatPoIndeksu takes a 1-based index and removes the listed filter components it finds
 * on kamera_sa_efektom. It then wraps the index, stores it in PlayerPrefs and Podesavanja, and
 * adds and configures the filter for that index. brojac is the shared state: the 0-based index of
 * the current preset, read by ZakaciSkriptu and Get_Index_Efekta.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class kontrolaEfekata : MonoBehaviour {
    /// <summary>
    /// GameObject that carries the active filter component. Every add and remove in this class
    /// targets it, so it must be assigned before any effect is chosen.
    /// </summary>
    public GameObject kamera_sa_efektom;
    /// <summary>
    /// Compared by identity with the transform the click ray hits, so each button needs its own
    /// collider for a click to register.
    /// </summary>
    public Transform dugme_sledeci_efekat, dugme_prethodni_efekat;

    /// <summary>
    /// ZakaciSkriptu writes the same text to this label and to the TextMeshPro one, so both must be
    /// assigned or setting the text fails.
    /// </summary>
    public TextMesh redni_broj_i_ime;
    public TMPro.TextMeshPro redni_broj_i_ime_tmpro;

    public GameObject Galerija;
    /// <summary>
    /// Holds the SlajderZaEfekte component that next/previous, shuffle and the 1-based position
    /// report all go through. GetComponent looks it up again on every call.
    /// </summary>
    public Transform Slajder_i_kliker;
    private List<string> fajlovi_ = new List<string>();

    /// <summary>
    /// Type names that ZakacenaSkripta checks through GetComponent(string). Their order does not
    /// follow the switch indexes in ZakaciSkriptu; only membership matters, and a filter type
    /// absent from this list would stay on the camera when another preset is attached.
    /// </summary>
    private string[] efekti_strings = new string[] { "CameraFilterPack_Distortion_BigFace", "CameraFilterPack_Distortion_BlackHole", "CameraFilterPack_Distortion_Dissipation", 
        "CameraFilterPack_Distortion_Dream2"
        , "CameraFilterPack_Distortion_FishEye", "CameraFilterPack_Distortion_Flag", "CameraFilterPack_Distortion_Flush", "CameraFilterPack_Distortion_Heat", 
        "CameraFilterPack_Distortion_Lens"
        , "CameraFilterPack_Distortion_Noise", "CameraFilterPack_Distortion_Wave_Horizontal", "CameraFilterPack_EyesVision_2", "CameraFilterPack_FX_Drunk", 
        "CameraFilterPack_FX_Drunk2", 
        "CameraFilterPack_FX_Hypno", "CameraFilterPack_FX_Mirror", "CameraFilterPack_FX_Screens", "CameraFilterPack_Gradients_NeonGradient", 
        "CameraFilterPack_Light_Rainbow", 
        "CameraFilterPack_Light_Water", "CameraFilterPack_Light_Water2", "CameraFilterPack_Oculus_NightVision5", "CameraFilterPack_Pixelisation_OilPaintHQ", 
        "CameraFilterPack_Special_Bubble", 
        "CameraFilterPack_TV_BrokenGlass", "CameraFilterPack_TV_VHS_Rewind", "CameraFilterPack_TV_Video3D", "CameraFilterPack_Vision_Aura", 
        "CameraFilterPack_Vision_AuraDistortion", 
        "CameraFilterPack_Vision_Crystal", "CameraFilterPack_Vision_Psycho", "CameraFilterPack_Vision_Tunnel", "CameraFilterPack_Vision_Warp", 
        "CameraFilterPack_Vision_Warp2"};

    /// <summary>
    /// Name of the last filter type ZakacenaSkripta found. It is set just before the destroy call
    /// that looks the component up by this name.
    /// </summary>
    private string zakacena_skripta = string.Empty;

    /// <summary>
    /// 0-based index of the current preset. It stays -1 until the first selection, so
    /// Get_Index_Efekta returns -1 before any choice.
    /// </summary>
    private int brojac = -1;

    public int Get_Index_Efekta() {
        return this.brojac;
    }

	//Use this for initialization
	void Start () {
    }

    // Update is called once per frame
    void Update() {
        // GetKeyDown is true only in the frame the key goes down, so one press of Space steps
        // forward once, however long it is held.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            OdaberiEfekat(1);
        }

        // Acts on release rather than press. Only one hit is tested: the nearest collider along
        // the ray.
        if (Input.GetMouseButtonUp(0)) {
            // Camera.main is the camera tagged MainCamera. The ray runs from it through the
            // cursor's screen position.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit)) {
                // A hit on any other object, or no hit at all, changes nothing.
                if (hit.transform == dugme_sledeci_efekat) {
                    OdaberiEfekat(1);
                } else if (hit.transform == dugme_prethodni_efekat) {
                    OdaberiEfekat(-1);
                }
            }
        }
    }

    public void ShuffleEffect() {
        // Random.Range with int arguments excludes the upper bound, so the + 1 makes the result
        // 1..ukupan_broj_efekata; with 35 effects that is 1 to 35. The value is 1-based, like the
        // index OdaberiEfekatPoIndeksu expects.
        int indeks = UnityEngine.Random.Range(1, Podesavanja.ukupan_broj_efekata + 1);
        Slajder_i_kliker.GetComponent<SlajderZaEfekte>().Kliknuto_dugme(indeks);
    }

    /// <summary>
    /// Shows the preset at a 1-based index. For example, 1 becomes brojac 0 and attaches the first
    /// Tunnel preset. An input of 0 becomes -1, which ProveriBrojac wraps to the last preset.
    /// </summary>
    public void OdaberiEfekatPoIndeksu(int indeks) {
        indeks--;

        // ZakacenaSkripta does the removal itself, destroying the filter components it finds. This
        // clears the camera before the new filter is added.
        if (ZakacenaSkripta()) {
            SkloniSkriptu();
        }
        this.brojac = indeks;
        // Wrapping must come before ZakaciSkriptu, because the switch and the label lookup both
        // index by brojac. An out-of-range value would fail the name array lookup.
        ProveriBrojac();
        // The slider receives the wrapped index back in 1-based form, so an input of 0 reports the
        // last position.
        Slajder_i_kliker.GetComponent<SlajderZaEfekte>().Plus_Minus_Postavljanje_Efekta(this.brojac + 1);
        ZakaciSkriptu();
    }

    /// <summary>
    /// Wraps brojac into 0..ukupan_broj_efekata-1 in both directions. With 35 effects, 35 becomes 0
    /// and -1 becomes 34. Any value past the end goes to the first effect and any value below 0 to
    /// the last: 70 becomes 0, -2 becomes 34. The saved preference is 1-based (brojac + 1), while
    /// Podesavanja.indeks_efekta keeps the 0-based value.
    /// </summary>
    private void ProveriBrojac() {
        if (this.brojac >= Podesavanja.ukupan_broj_efekata) {
            brojac = 0;
        }
        if (this.brojac < 0) {
            brojac = Podesavanja.ukupan_broj_efekata - 1;
        }
        PlayerPrefs.SetInt("IndeksEfekta", brojac + 1);
        Podesavanja.indeks_efekta = this.brojac;
    }

    /// <summary>
    /// Does not touch brojac. The step of +1 or -1 is handed to the slider component, and any
    /// change of effect follows from what that component does.
    /// </summary>
    public void OdaberiEfekat(int plusminus) {
        Slajder_i_kliker.GetComponent<SlajderZaEfekte>().KliknutoSledeceDugme(plusminus);
    }

    /// <summary>
    /// When run as a coroutine, it waits until rendering of the current frame has finished and then
    /// attaches the filter for brojac.
    /// </summary>
    private IEnumerator ZakaciSkriptuKorutina() {
        yield return new WaitForEndOfFrame();
        ZakaciSkriptu();
    }

    /// <summary>
    /// Returns true when at least one listed filter type was found. DestroyImmediate removes the
    /// component at once, while Destroy waits until the end of the frame. This lets the later
    /// GetComponent calls in ZakaciSkriptu reach the newly added component and not an old one of
    /// the same type. Each listed type is checked once, so only one instance of it is removed per
    /// call.
    /// </summary>
    public bool ZakacenaSkripta() {
        bool istina = false;
        for (int i = 0; i < this.efekti_strings.Length; i++) {
            if (kamera_sa_efektom.GetComponent(efekti_strings[i]) != null) {
                istina = true;
                this.zakacena_skripta = this.efekti_strings[i];
                DestroyImmediate(kamera_sa_efektom.GetComponent(zakacena_skripta));
            }
        }
        return istina;
    }

    private void SkloniSkriptu() {
    }

    /// <summary>
    /// Adds and configures the filter for brojac. Each case calls AddComponent and then reads the
    /// component back with GetComponent for every field, which relies on the camera holding no
    /// older instance of that type. Values outside 0..34 reach the default branch, which adds
    /// nothing, but the labels are still set after it.
    /// </summary>
    private void ZakaciSkriptu() {
        switch (this.brojac) {
            // Cases 0 and 1 are two presets of the same Tunnel filter with different values. The
            // index picks a preset, not a filter type, and the same is true of 8/9, 28/29 and
            // 32/33.
            case 0:
            kamera_sa_efektom.AddComponent<CameraFilterPack_Vision_Tunnel>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_Vision_Tunnel>().Value = 0f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Vision_Tunnel>().Value2 = 0.4f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Vision_Tunnel>().Intensity = 1F;
            break;
            
            case 1:
            kamera_sa_efektom.AddComponent<CameraFilterPack_Vision_Tunnel>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_Vision_Tunnel>().Value = 0.84f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Vision_Tunnel>().Value2 = 1f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Vision_Tunnel>().Intensity = 0.73f;
            break;

            case 2:
            kamera_sa_efektom.AddComponent < CameraFilterPack_Vision_Psycho>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_Vision_Psycho>().HoleSize = 0.95f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Vision_Psycho>().HoleSmooth = 1f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Vision_Psycho>().Color1 = 2f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Vision_Psycho>().Color2 = 2f;
            break;

            case 3:
            kamera_sa_efektom.AddComponent < CameraFilterPack_Vision_AuraDistortion>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_Vision_AuraDistortion>().Twist = 0.61f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Vision_AuraDistortion>().Speed = 2.90f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Vision_AuraDistortion>().PosX = 0.48f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Vision_AuraDistortion>().PosY = 0.56f;
            break;

            case 4:
            kamera_sa_efektom.AddComponent < CameraFilterPack_Vision_Aura>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_Vision_Aura>().Twist = 2f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Vision_Aura>().Speed = 4f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Vision_Aura>().PosX = 0.56f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Vision_Aura>().PosY = 0f;
            break;

            // Added without any settings, so the component keeps its own default values. The same
            // holds for cases 17, 19 and 26.
            case 5:
            kamera_sa_efektom.AddComponent < CameraFilterPack_TV_Video3D>();
            break;

            case 6:
            kamera_sa_efektom.AddComponent < CameraFilterPack_TV_VHS_Rewind>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_TV_VHS_Rewind>().Cryptage = 1f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_TV_VHS_Rewind>().Parasite = 20f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_TV_VHS_Rewind>().Parasite2 = 2020f;
            break;

            case 7:
            kamera_sa_efektom.AddComponent < CameraFilterPack_TV_BrokenGlass>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_TV_BrokenGlass>().Broken_Small = 0f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_TV_BrokenGlass>().Broken_Medium = 82f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_TV_BrokenGlass>().Broken_High = 43f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_TV_BrokenGlass>().Broken_Big = 65f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_TV_BrokenGlass>().LightReflect = 0.004f;
            break;

            case 8:
            kamera_sa_efektom.AddComponent < CameraFilterPack_Special_Bubble>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_Special_Bubble>().X = 0.5f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Special_Bubble>().Y = 0.5f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Special_Bubble>().Rate = 1f;
            break;

            // Same Bubble filter as case 8, with other position and rate values.
            case 9:
            kamera_sa_efektom.AddComponent < CameraFilterPack_Special_Bubble>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_Special_Bubble>().X = -0.9f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Special_Bubble>().Y = -0.2f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Special_Bubble>().Rate = 5f;
            break;

            case 10:
            kamera_sa_efektom.AddComponent < CameraFilterPack_Pixelisation_OilPaintHQ>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_Pixelisation_OilPaintHQ>().Value = 5f;
            break;

            case 11:
            kamera_sa_efektom.AddComponent < CameraFilterPack_Oculus_NightVision5>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_Oculus_NightVision5>().FadeFX = 0.18f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Oculus_NightVision5>()._Size = 0.45f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Oculus_NightVision5>()._Smooth = 0f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Oculus_NightVision5>()._Dist = 0.27f;
            break;

            case 12:
            kamera_sa_efektom.AddComponent < CameraFilterPack_Light_Water2>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_Light_Water2>().Speed = 0f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Light_Water2>().Speed_X = 0f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Light_Water2>().Speed_Y = 0f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Light_Water2>().Intensity = 2.7f;
            break;

            case 13:
            kamera_sa_efektom.AddComponent < CameraFilterPack_Light_Water>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_Light_Water>().Size = 1f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Light_Water>().Alpha = 0.47f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Light_Water>().Distance = 9.4f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Light_Water>().Speed = -2f;
            break;

            case 14:
            kamera_sa_efektom.AddComponent < CameraFilterPack_Light_Rainbow>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_Light_Rainbow>().Value = 2.8f;
            break;

            case 15:
            kamera_sa_efektom.AddComponent < CameraFilterPack_Gradients_NeonGradient>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_Gradients_NeonGradient>().Switch = 0f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Gradients_NeonGradient>().Fade = 1f;
            break;

            case 16:
            kamera_sa_efektom.AddComponent < CameraFilterPack_FX_Screens>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_FX_Screens>().Tiles = 198f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_FX_Screens>().Speed = 0.5f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_FX_Screens>().PosX = -0.16f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_FX_Screens>().PosY = 0.05f;
            break;

            case 17:
            kamera_sa_efektom.AddComponent < CameraFilterPack_FX_Mirror>();
            break;

            case 18:
            kamera_sa_efektom.AddComponent < CameraFilterPack_FX_Hypno>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_FX_Hypno>().Speed = 1f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_FX_Hypno>().Red = -2f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_FX_Hypno>().Green = 2f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_FX_Hypno>().Blue = -0.29f;
            break;
            
            case 19:
            kamera_sa_efektom.AddComponent < CameraFilterPack_FX_Drunk2>();
            break;

            case 20:
            kamera_sa_efektom.AddComponent < CameraFilterPack_FX_Drunk>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_FX_Drunk>().Value = 6f;
            break;

            case 21:
            kamera_sa_efektom.AddComponent < CameraFilterPack_EyesVision_2>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_EyesVision_2>()._EyeWave = 4.3f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_EyesVision_2>()._EyeSpeed = 1.1f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_EyesVision_2>()._EyeMove = 0.7f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_EyesVision_2>()._EyeBlink = 0f;
            break;

            case 22:
            kamera_sa_efektom.AddComponent < CameraFilterPack_Distortion_Wave_Horizontal>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_Distortion_Wave_Horizontal>().WaveIntensity = 100f;
            break;

            case 23:
            kamera_sa_efektom.AddComponent < CameraFilterPack_Distortion_Noise>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_Distortion_Noise>().Distortion = 1.12f;
            break;

            case 24:
            kamera_sa_efektom.AddComponent < CameraFilterPack_Distortion_Lens>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_Distortion_Lens>().CenterX = 0.19f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Distortion_Lens>().CenterY = -0.11f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Distortion_Lens>().Distortion = 3f;
            break;

            case 25:
            kamera_sa_efektom.AddComponent < CameraFilterPack_Distortion_Heat>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_Distortion_Heat>().Distortion = 19f;
            break;

            case 26:
            kamera_sa_efektom.AddComponent < CameraFilterPack_Distortion_Flush>();
            break;

            case 27:
            kamera_sa_efektom.AddComponent < CameraFilterPack_Distortion_Flag>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_Distortion_Flag>().Distortion = 2f;
            break;

            case 28:
            kamera_sa_efektom.AddComponent < CameraFilterPack_Distortion_FishEye>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_Distortion_FishEye>().Distortion = 0.35f;
            break;

            // Same FishEye filter as case 28 with a stronger Distortion value, 0.92 against 0.35.
            case 29:
            kamera_sa_efektom.AddComponent < CameraFilterPack_Distortion_FishEye>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_Distortion_FishEye>().Distortion = 0.92f;
            break;

            case 30:
            kamera_sa_efektom.AddComponent < CameraFilterPack_Distortion_Dream2>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_Distortion_Dream2>().Distortion = 43f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Distortion_Dream2>().Speed = 0f;
            break;

            case 31:
            kamera_sa_efektom.AddComponent < CameraFilterPack_Distortion_Dissipation>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_Distortion_Dissipation>().Dissipation = 1.20f;
            break;

            case 32:
            kamera_sa_efektom.AddComponent < CameraFilterPack_Distortion_BlackHole>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_Distortion_BlackHole>().PositionX = 0f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Distortion_BlackHole>().PositionY = 0f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Distortion_BlackHole>().Size = 1.50f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Distortion_BlackHole>().Distortion = 30f;
            break;

            // Second BlackHole preset: Size 0 and Distortion 95, against 1.5 and 30 in case 32.
            case 33:
            kamera_sa_efektom.AddComponent < CameraFilterPack_Distortion_BlackHole>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_Distortion_BlackHole>().PositionX = 0f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Distortion_BlackHole>().PositionY = 0f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Distortion_BlackHole>().Size = 0f;
            kamera_sa_efektom.GetComponent < CameraFilterPack_Distortion_BlackHole>().Distortion = 95f;
            break;

            case 34:
            kamera_sa_efektom.AddComponent < CameraFilterPack_Distortion_BigFace>();
            kamera_sa_efektom.GetComponent < CameraFilterPack_Distortion_BigFace>().Distortion = 2f;
            break;

            default:
            // Reached only for a brojac outside 0..34, and no filter is added then.
            Debug.Log("Defaultni efekat");
            break;
       }

        // Both labels get the same upper-case name. Podesavanja.imena_efekata_upper must have an
        // entry at brojac, which is why the wrapping into 0..ukupan_broj_efekata-1 in
        // ProveriBrojac matters here.
        redni_broj_i_ime.text = Podesavanja.imena_efekata_upper[this.brojac];
        redni_broj_i_ime_tmpro.text = Podesavanja.imena_efekata_upper[this.brojac];
    }
}
