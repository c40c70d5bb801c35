/*
 * Puts a vinyl texture on a car material, and each car has its own texture list held in a
 * TextureList. Saved selections are read from PlayerPrefs and applied on enable, on disable and in
 * SetDefault. GetCarVales and GetVinylVales set indices that ChangeVinyl applies without saving.
 */
using System; 

[Serializable]
public class TextureList
{
    public UnityEngine.Texture[] textures;
    public TextureList()
    {
    }
}

[Serializable]
public class VinylManager : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Indexed by car, so VinylsLists[SelectedCar] must exist for every selectable car, and
    /// SelectedVinyl must lie within that car's textures.
    /// </summary>
    public TextureList[] VinylsLists;
    public UnityEngine.Material[] CarMats;
    public int SelectedVinyl;
    public int SelectedCar;
    public VinylManager()
    {
    }

    public virtual new void Start()
    {
    }

    public virtual void GetCarVales(int myVal) => SelectedCar = myVal;

    public virtual void GetVinylVales(int myVal) => SelectedVinyl = myVal;

    public virtual void ChangeVinyl() => CarMats[SelectedCar].mainTexture = VinylsLists[SelectedCar].textures[SelectedVinyl];

    public virtual new void OnEnable()
    {
        SelectedCar = UnityEngine.PlayerPrefs.GetInt("SelectedIndex");
        // The key is the car index plus "Vinyl", for example "0Vinyl". A missing key gives 0.
        SelectedVinyl = UnityEngine.PlayerPrefs.GetInt(SelectedCar + "Vinyl");
        CarMats[SelectedCar].mainTexture = VinylsLists[SelectedCar].textures[SelectedVinyl];
    }

    public virtual new void OnDisable()
    {
        SelectedCar = UnityEngine.PlayerPrefs.GetInt("SelectedIndex");
        SelectedVinyl = UnityEngine.PlayerPrefs.GetInt(SelectedCar + "Vinyl");
        CarMats[SelectedCar].mainTexture = VinylsLists[SelectedCar].textures[SelectedVinyl];
    }

    public virtual void SetDefault()
    {
        SelectedCar = UnityEngine.PlayerPrefs.GetInt("SelectedIndex");
        SelectedVinyl = UnityEngine.PlayerPrefs.GetInt(SelectedCar + "Vinyl");
        CarMats[SelectedCar].mainTexture = VinylsLists[SelectedCar].textures[SelectedVinyl];
    }

    public virtual new void Main()
    {
    }
}
