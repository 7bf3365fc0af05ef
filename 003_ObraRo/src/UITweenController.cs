/*
 * Plays every UITweener on its own GameObject from the start when the chosen trigger fires:
 * enabling, pressing, clicking, or a direct PlayTween call for OnUser. Awake collects and disables
 * the tweeners, and OnEnable resets them before deciding whether to play.
 */
using UnityEngine;

[AddComponentMenu("RelaxUI/UITweenController")]

public class UITweenController : MonoBehaviour {
    private UITweener[] m_tweenerList;
    
    public enum Trigger{
        OnEnable,
        OnPress,
        OnClick,
        OnUser
    }
    public Trigger trigger = Trigger.OnEnable;
    public UITweener[] TweenerList{
        get{
            return m_tweenerList;         
        }
    }
	// Use this for initialization
	void Awake () {
        m_tweenerList=gameObject.GetComponents<UITweener>();
        if(m_tweenerList==null) return;
        
        foreach(UITweener tw in m_tweenerList){
            if(tw)
                tw.enabled=false;
        }
	}
    /// <summary>
    /// isPressed is not checked, so press and release both restart the tweens.
    /// </summary>
    void OnPress(bool isPressed){
        if(trigger != Trigger.OnPress) return ;
        PlayTween();
    }
    
    void OnClick(){
        if(trigger != Trigger.OnClick) return ;
        PlayTween();
    }

	void OnEnable () {
        Reset ();
        if(trigger != Trigger.OnEnable) return;
        PlayTween();
	}
    
    public void PlayTween(){
        if(m_tweenerList==null) return;
        
        foreach(UITweener tw in m_tweenerList){
            if(tw){
                // A disabled tween is not updated by Unity, so it must be enabled before Play.
                tw.enabled=true;            // needed
                tw.ResetToBeginning();
                tw.Play(true);
            }
        } 
    }
    
    void OnDisable () {
        if(m_tweenerList==null) return;
        
        foreach(UITweener tw in m_tweenerList){
            if(tw)
                tw.enabled=false;
        }
	}
    
    /// <summary>
    /// Asks each tween's GameObject to set current values to the start (no receiver required), then
    /// disables the tween so it stays still until played.
    /// </summary>
    public void Reset(){
        if(m_tweenerList==null) return;
        
        foreach(UITweener tw in m_tweenerList){
            if(tw){
                tw.gameObject.SendMessage("SetCurrentValueToStart",UnityEngine.SendMessageOptions.DontRequireReceiver);
                tw.enabled=false;            // needed
            }
        }
    }
}
