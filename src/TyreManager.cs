/*
 * Puts a tyre texture on a car material. On enable, on disable and in SetDefault, the saved car
 * index and that car's saved tyre index are read from PlayerPrefs and applied, restoring the
 * stored choice. GetCarVales and GetTyreVales set indices for a preview that ChangeTyre applies
 * without saving.
 */
using System; 

[Serializable]
public class TyreManager : UnityEngine.MonoBehaviour
{
    public UnityEngine.Material[] CarMats;
    public UnityEngine.Texture[] TyreTexs;
    public int SelectedTyre;
    public int SelectedCar;
    public TyreManager()
    {
    }

    public virtual new void Awake()
    {
    }

    public virtual void GetCarVales(int myVal) => SelectedCar = myVal;

    public virtual void GetTyreVales(int myVal) => SelectedTyre = myVal;

    public virtual void ChangeTyre() => CarMats[SelectedCar].mainTexture = TyreTexs[SelectedTyre];


    public virtual new void OnEnable()
    {
        SelectedCar = UnityEngine.PlayerPrefs.GetInt("SelectedIndex");
        // The key is the car index followed by "Tire", so car 2 reads "2Tire". A missing key gives
        // 0, the first texture.
        SelectedTyre = UnityEngine.PlayerPrefs.GetInt(SelectedCar + "Tire");
        CarMats[SelectedCar].mainTexture = TyreTexs[SelectedTyre];
    }

    public virtual new void OnDisable()
    {
        SelectedCar = UnityEngine.PlayerPrefs.GetInt("SelectedIndex");
        SelectedTyre = UnityEngine.PlayerPrefs.GetInt(SelectedCar + "Tire");
        CarMats[SelectedCar].mainTexture = TyreTexs[SelectedTyre];
    }

    public virtual void SetDefault()
    {
        SelectedCar = UnityEngine.PlayerPrefs.GetInt("SelectedIndex");
        SelectedTyre = UnityEngine.PlayerPrefs.GetInt(SelectedCar + "Tire");
        CarMats[SelectedCar].mainTexture = TyreTexs[SelectedTyre];
    }

    public virtual new void Main()
    {
    }
}
