using UnityEngine;

/// <summary>
/// Base of every menu panel. SwitchNextMenu hides this panel and shows the next one, which
/// remembers this panel as its previous menu so that Back can return to it.
/// </summary>
public class IMenuController : MonoBehaviour
{
	public IMenuController previousMenu;

	public void SwitchNextMenu(IMenuController nextMenu)
	{
		gameObject.SetActive(false);
		nextMenu.setPreviousMenu(this);
		nextMenu.gameObject.SetActive(true);
	}

	public void setPreviousMenu(IMenuController menu)
	{
		previousMenu = menu;
	}

	public void Back()
	{
		gameObject.SetActive(false);
		previousMenu.gameObject.SetActive(true);
	}

	public virtual void OnLevelComplete()
	{
	}

	public virtual void OnLevelFailed()
	{
	}

	public virtual void OnFreeTimeWatchVideo()
	{
	}

	public virtual void Update()
	{
	}
}
