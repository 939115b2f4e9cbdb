/*
 * Base controller for character shop items, extending ItemShopController. CreateEmpty builds an
 * ItemCharacterViewModel, and Initialize runs the shop item initialization before the
 * character-specific InitializeItemCharacter. Upgrade and Select are empty hooks for subclasses.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public abstract class ItemCharacterControllerBase : ItemShopController
{
	#region Injections...

	[Inject]
	public PopupCharactersController PopupCharactersController { get; set; }

	#endregion

	#region Initializations...

	public override ViewModel CreateEmpty()
	{
		return new ItemCharacterViewModel(this, true);
	}

	public virtual ItemCharacterViewModel CreateItemCharacter()
	{
		return (ItemCharacterViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		// Calls the ItemShopController initialization before the typed hook, so the hook runs
		// after whatever the parent does with the view model.
		base.Initialize(viewModel);
		this.InitializeItemCharacter((ItemCharacterViewModel)viewModel);
	}

	public abstract void InitializeItemCharacter(ItemCharacterViewModel itemCharacter);

	#endregion

	#region Handlers...

	/// <summary>
	/// Called when ItemCharacter triggers Upgrade.
	/// </summary>
	public virtual void Upgrade(ItemCharacterViewModel itemCharacter) { }

	/// <summary>
	/// Called when ItemCharacter triggers Select.
	/// </summary>
	public virtual void Select(ItemCharacterViewModel itemCharacter) { }

	#endregion
}
