using UnityEngine;

public class UIBase : MonoBehaviour
{
	/// <summary>
	/// The type.
	/// </summary>
	protected UIType type;
	
	/// <summary>
	/// The uic.
	/// </summary>
	protected UIController uic;
	
	/// <summary>
	/// The panel.
	/// </summary>
	public UIPanel panel;
	
	/// <summary>
	/// The panel alpha.
	/// </summary>
	private float panelAlpha;
	
	/// <summary>
	/// The panel target alpha.
	/// </summary>
	protected float panelTargetAlpha;
	
	/// <summary>
	/// The is visible.
	/// </summary>
	protected bool isVisible;
	
	/// <summary>
	/// Gets the type.
	/// </summary>
	/// <value>
	/// The type.
	/// </value>
	public UIType Type
	{
		get
		{
			return type;
		}
	}
	
	/// <summary>
	/// Reset this instance.
	/// </summary>
	public virtual void Reset ()
	{
	}
	
	/// <summary>
	/// Awake this instance.
	/// </summary>
	public virtual void Awake ()
	{
		if (panel == null)
		{
			panel = GetComponent<UIPanel>();
		}
		
		// Each panel starts fully transparent and shows only once its target alpha is raised.
		SetPanelAlpha (0);
	}
	
	/// <summary>
	/// Sets the panel alpha.
	/// </summary>
	/// <param name='palpha'>
	/// alpha
	/// </param>
	private void SetPanelAlpha (float palpha)
	{
		if (panel == null)
		{
			return;
		}
		panel.alpha = palpha;
	}
	
	/// <summary>
	/// Start this instance.
	/// </summary>
	public virtual void Start ()
	{
	}
	
	/// <summary>
	///init the interface
	/// </summary>
	/// <param name='puic'>
	/// Puic.
	/// </param>
	public void Init(UIController puic)
	{
		uic = puic;	
		
	}
	
	/// <summary>
	/// Show this instance.
	/// </summary>
	public void Show ()
	{
		// OnShow runs before isVisible turns true, so a subclass can still check the old
		// visibility there.
		OnShow ();
		Refresh ();
		
		isVisible = true;
	}
	
	/// <summary>
	/// Ons the show.
	/// </summary>
	protected virtual void OnShow ()
	{
		panelTargetAlpha = 1f;
	}
	
	/// <summary>
	/// Refresh this instance.
	/// </summary>
	public void Refresh ()
	{
		OnRefresh ();
	}
	
	/// <summary>
	/// Ons the refresh.
	/// </summary>
	protected virtual void OnRefresh ()
	{
	}
	
	/// <summary>
	/// Hide this instance.
	/// </summary>
	public void Hide ()
	{
		// Visibility is cleared first, which stops OnUpdate right away while the panel keeps
		// fading.
		isVisible = false;
		OnHide ();
	}
	
	/// <summary>
	/// Ons the hide.
	/// </summary>
	protected virtual void OnHide ()
	{
       panelTargetAlpha = 0f;
	}
	
	/// <summary>
	/// Update this instance (logic in update for visible uis).
	/// </summary>
	public virtual void Update ()
	{
		if (isVisible)
		{
			OnUpdate ();
		}
		
		// The fade runs even while hidden, so hiding fades out. At 7 per second a complete fade
		// takes about 0.14 s.
		panelAlpha = Mathf.MoveTowards (panelAlpha, panelTargetAlpha, 7f * Time.deltaTime);
		SetPanelAlpha (panelAlpha);
	}
	
	/// <summary>
	/// Ons the update.
	/// </summary>
	protected virtual void OnUpdate ()
	{
	}
}
