using UnityEngine;

public class GoogleCall : MonoBehaviour {

    // Use this for initialization
    void Start () {
    
    }

    // Update is called once per frame
    void Update () {
    
    }

    public void OnClick(){
        // Static flag, so repeated taps only set it true again.
        HillPlayService.funCallOneTime = true;
    }
}
