/*
 * Keeps the on-screen popups as a stack with a shared black cover behind the top one, opening each
 * by its PopupType and closing the top on Escape. Open requests that arrive while
 * PopupManager.Lock is set wait in a queue that LockChanged drains after an unlock. Open, close
 * and the toggle all set or clear Lock, so the order of these calls decides what opens and what
 * waits. Popup views register by type as they are added, and the static OpenPopup lets other code
 * request a popup through the single Instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Runtime.CompilerServices;

public class PopupManagerView : PopupManagerViewViewBase
{
	#region [public parameter]
	public static PopupManagerView Instance;
	public GameObject _BlackCover;
	#endregion

	#region [private parameter]
	/// <summary>
	/// Open popups, with the frontmost on top; ClosePopupTop acts on the top.
	/// </summary>
	private readonly Stack<PopupView> _stackPopup = new Stack<PopupView>();
	/// <summary>
	/// Popups hidden by the toggle, held in reverse order so that popping them reopens the bottom
	/// one first.
	/// </summary>
	private readonly Stack<PopupView> _stackToggle = new Stack<PopupView>();
	/// <summary>
	/// Types requested while locked, replayed in arrival order.
	/// </summary>
	private readonly Queue<PopupType> _queueWaiting = new Queue<PopupType>();
	private readonly Dictionary<PopupType, PopupView> _dicPopup = new Dictionary<PopupType, PopupView>();
	#endregion

	#region [public method]
	/// <summary>
	/// 解鎖時開啟等待中的選單
	/// </summary>
	/// <param name="value"></param>
	public override void LockChanged(bool value)
	{
		base.LockChanged(value);
		// Only one queued popup opens per unlock. Opening a new popup sets Lock again, so the rest
		// wait; one that opens nothing new (already open or not registered) lets the next go at once.
		while (!value && _queueWaiting.Count > 0 && !PopupManager.Lock)
		{
			Open(_queueWaiting.Dequeue());
		}
	}
	/// <summary>
	/// 保留尚未結算的選項//關閉結算選項
	/// </summary>
	public override void ToggleAvailableExecuted()
	{
		base.ToggleAvailableExecuted();
		// The first call hides every open popup and the cover; the next call reopens them.
		if (!PopupManager.IsToggle)
		{
			// Example: open stack A,B with B on top is popped B then A, so the toggle stack holds
			// A on top.
			while (_stackPopup.Count > 0)
			{
				PopupView popup = _stackPopup.Pop();
				popup.Popup.Active = false;
				_stackToggle.Push(popup);
			}
			_BlackCover.SetActive(false);
			PopupManager.IsToggle = true;
		}
		else
		{
			while (_stackToggle.Count > 0)
			{
				PopupView popup = _stackToggle.Pop();
					Open(popup.Popup.Type);
					// A newly opened popup sets Lock, so it is cleared here to let the next hidden
					// popup open at once instead of queueing.
					if (_stackPopup.Count != 0)
					{
						PopupManager.Lock = false;
					}
			}
			PopupManager.IsToggle = false;
		}
	}

	public override void CloseTopExecuted()
	{
		base.CloseTopExecuted();
		ClosePopupTop();
	}

	public override ViewBase CreatePopupsView(PopupViewModel item)
	{
		return base.CreatePopupsView(item);
	}

	public override void PopupsAdded(ViewBase item)
	{
		base.PopupsAdded(item);
		PopupView popup = item.GetComponent<PopupView>();
		// Dictionary.Add throws when a second view with the same popup type is added.
		_dicPopup.Add(popup.Popup.Type, popup);
	}

	public override void PopupsRemoved(ViewBase item)
	{
		base.PopupsRemoved(item);
		PopupView popup = item.GetComponent<PopupView>();
		_dicPopup.Remove(popup.Popup.Type);
	}

	/// <summary>
	/// 在此開啟新選單
	/// </summary>
	/// <param name="value"></param>
	public override void PopupActiveChanged(PopupType value)
	{
		base.PopupActiveChanged(value);
		Open(value);
	}

	public override void Update()
	{
		base.Update();
		if (!Input.GetKeyDown(KeyCode.Escape))
		{
			return;
		}
		ClosePopupTop();
	}

	/// <summary>
	/// 呼叫開啟選單
	/// </summary>
	/// <param name="value"></param>
	private void Open(PopupType value)
	{
		if (PopupManager.Lock)
		{
			_queueWaiting.Enqueue(value);
			return;
		}
		PopupView popupOpen;

		if (!_dicPopup.TryGetValue(value, out popupOpen))
		{
			return;
		}
		//判斷要打開的popup有沒有存在stack裡
		if (_stackPopup.Contains(popupOpen))
		{
			// An already-open popup is moved to the top and redrawn above the cover, without
			// reactivating it or setting Lock.
			RemoveFromStack(popupOpen);
			_stackPopup.Push(popupOpen);
			// Example: with 3 popups registered, the cover goes to sibling index 3 and the popup
			// to 4, so the popup renders above the cover.
			_BlackCover.transform.SetSiblingIndex(_dicPopup.Count);
			popupOpen.transform.SetSiblingIndex(_dicPopup.Count + 1);
		}
		//打開新的popup
		else
		{
			// Lock is set first, so any Open called after this is queued.
			PopupManager.Lock = true;
			_BlackCover.SetActive(true);
			_BlackCover.transform.SetSiblingIndex(_dicPopup.Count);
			popupOpen.transform.SetSiblingIndex(_dicPopup.Count + 1);
			popupOpen.Popup.Active = true;
			_stackPopup.Push(popupOpen);
		}
	}
	/// <summary>
	/// 移除選項
	/// </summary>
	/// <param name="popup"></param>
	private void RemoveFromStack(UnityEngine.Object popup)
	{
		// Pops every entry and keeps all but the target; pushing them back reverses twice and
		// restores the order, so A,B,C with B removed gives A,C.
		Stack<PopupView> tempStack = new Stack<PopupView>();

		while (_stackPopup.Count > 0)
		{
			PopupView currentPopup = _stackPopup.Pop();

			if (currentPopup != popup)
			{
				tempStack.Push(currentPopup);
			}
		}

		while (tempStack.Count > 0)
		{
			_stackPopup.Push(tempStack.Pop());
		}
	}
	/// <summary>
	/// 關閉最上層選項
	/// </summary>
	private void ClosePopupTop()
	{
		if (PopupManager.Lock)
		{
			return;
		}
		if (_stackPopup.Count < 1)
		{
			// With nothing open and nothing hidden, Escape opens Exit in the main menu and
			// PauseGame elsewhere; when popups are only hidden by the toggle, nothing opens.
			if (_stackToggle.Count < 1)
			{
				if (GameManager.ActiveSceneManager.name == "_MainMenuSceneManager")
				{
					//如果現在在main//打開退出
					PopupManager.PopupActive = PopupType.Exit;
				}
				else
				{
					//如果現在不在main//打開暫停
					PopupManager.PopupActive = PopupType.PauseGame;
				}
			}
		}
		//彈出紀錄的選項 n-1打開
		else
		{
			PopupView popup = _stackPopup.Pop();
			// EndGame is taken off the stack but left active, and control passes to ExecuteMenu.
			if (popup.Popup.Type == PopupType.EndGame)
			{
				NormalRunView.Instance.ExecuteMenu();
				return;
			}
			PopupManager.Lock = true;
			popup.Popup.Active = false;

			if (_stackPopup.Count > 0)
			{
				// The popup below becomes the top, and the cover is moved to that popup's sibling
				// index.
				PopupView popBackView = _stackPopup.Peek();
				_BlackCover.transform.SetSiblingIndex(popBackView.transform.GetSiblingIndex());
			}
			else
			{
				_BlackCover.SetActive(false);
			}
		}
	}
	#endregion

	#region [Unity method]
	public override void Awake()
	{
		base.Awake();
		// OpenPopup returns without effect until this is set.
		Instance = this;
	}
	#endregion

	#region [static public method]
	/// <summary>
	/// 開啟指定選單
	/// </summary>
	public static void OpenPopup(PopupType type)
	{
		if (Instance == null)
		{
			return;
		}
		Instance.PopupManager.PopupActive = type;
	}
	#endregion
}
