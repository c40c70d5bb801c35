// Stand-ins for Unity's sample car controls: behaviours that src/ only turns on and off.
public class CarAIControl : UnityEngine.MonoBehaviour
{
}

public class CarUserControl : UnityEngine.MonoBehaviour
{
}
