using UnityEngine;

/// <summary>
/// Empty component; both Unity callbacks have no body, so attaching it has no effect.
/// </summary>
public class BackgroundAnim : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
