/*
 * Shared popup with one text label and up to three buttons. GetInstance finds it lazily under the
 * UI root. Open(string) turns the key into an "alert/" localisation term, and OpenByString sets
 * raw label text. Both then call Open(int) to choose the buttons. Each Update plays a short
 * scale-bounce and closes the popup when the back-key flag is set.
 */
using UnityEngine;
using System.Text;

public class pop : MonoBehaviour {
	public static pop _Instance;

	private I2.Loc.Localize _UIText;
	private UISprite		_UIPOP;
	private UISprite		_UINo;
	private UISprite		_UIOk;
	private UISprite		_UIClose;
	private page_field		_PageField;

	private int				_OpenTimer			= 0;
	private Vector3			_TempVec			= new Vector3();
    private StringBuilder	_TempStr            = new StringBuilder();
    

    public static pop GetInstance()
	{
		if(_Instance == null)
		{
			// The object is found by a fixed path, so it needs the "UI Root/Camera/pop" hierarchy
			// to exist.
			_Instance = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		}
		return _Instance;
	}


	public void Open(string nText)
    {
        this.gameObject.SetActive(true);
		_OpenTimer							= 1;
		_TempStr.Remove(0, _TempStr.Length);

		_TempStr.Append("alert/");
		_TempStr.Append(nText);

		_UIText.SetTerm(_TempStr.ToString());
		Open(1);
	}


	public void OpenByString(string nText)
	{
		this.gameObject.SetActive(true);
		_OpenTimer							= 1;
		_UIText.GetComponent<UILabel>().text = nText;

		Open(1);
	}


	public void Open(int nMenuCount)
	{
		_UINo.gameObject.SetActive(false);
		_UIOk.gameObject.SetActive(false);
		_UIClose.gameObject.SetActive(false);

		// A count of 1 shows only close, and 2 shows no and ok. Any other count leaves every
		// button hidden.
		if(nMenuCount == 1)
		{
			_UIClose.gameObject.SetActive(true);
		}
		else if(nMenuCount == 2)
		{
			_UINo.gameObject.SetActive(true);
			_UIOk.gameObject.SetActive(true);
		}
	}


	public void OnClick_Close()
	{
		this.gameObject.SetActive(false);
	}


	void Awake()
	{
		_PageField							= GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();

		_UIPOP								= transform.Find("pop").GetComponent<UISprite>();
		_UIText								= _UIPOP.transform.Find("text").GetComponent<I2.Loc.Localize>();
		_UIClose							= _UIPOP.transform.Find("close").GetComponent<UISprite>();
		_UINo								= _UIPOP.transform.Find("no").GetComponent<UISprite>();
		_UIOk								= _UIPOP.transform.Find("ok").GetComponent<UISprite>();
	}


	void Update()
	{
		UpdateOpen();
		// The back-key flag is cleared here so the same press does not close other screens too.
		if(DEF.gBACKKEY)
		{
			DEF.gBACKKEY					= false;
			OnClick_Close();
		}
	}

	private void UpdateOpen()
	{
		if(_OpenTimer > 0)
		{
			_OpenTimer++;
			// The timer starts at 1, and the first Update makes the scale value 0. The popup then
			// grows by 0.01 per frame from 0.98 to 1.03, shrinks to 1.00 at steps 6 to 8, and at
			// step 9 stops with the scale left at 1.0.
			int _Scale						= _OpenTimer-2;
			float _Value					= 1.0f;

			if(_Scale < 6)        { _Value	= 0.98f + ((float)_Scale * 0.01f); }
			else if(_Scale < 9)   { _Value	= 1.02f - ((float)(_Scale-6) * 0.01f); }
			else                  { _OpenTimer	= 0; }

			_TempVec.Set(_Value, _Value, _Value);
			_UIPOP.transform.localScale	= _TempVec;
		}
	}




}
