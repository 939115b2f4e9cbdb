/*
 * Shows a popup listing characters. Bind mirrors the model's Items collection into child views
 * under _ItemsContainer, creates each one through CreateItemsView, and reports every addition or
 * removal to ItemsAdded and ItemsRemoved. The model comes from the resolved
 * PopupCharactersController, and ExecuteLoad sends its Load command.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class PopupCharactersViewViewBase : PopupView
{

    [UFToggleGroup("Items")]
    [HideInInspector]
    public bool _BindItems = true;

    /// <summary>
    /// Passed as the last argument of the collection binding, next to _ItemsContainer.
    /// </summary>
    [UFGroup("Items")]
    [HideInInspector]
    public bool _ItemsSceneFirst;

    [UFGroup("Items")]
    [HideInInspector]
    public Transform _ItemsContainer;

    public PopupCharactersViewModel PopupCharacters
    {
        get { return (PopupCharactersViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override Type ViewModelType
    {
        get
        {
            return typeof(PopupCharactersViewModel);
        }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PopupCharactersController>());
    }

    public virtual ViewBase CreateItemsView(ItemCharacterViewModel item)
    {
        return InstantiateView(item);
    }

    public virtual void ItemsAdded(ViewBase item)
    {
    }

    public virtual void ItemsRemoved(ViewBase item)
    {
    }

    public override void Bind()
    {
        base.Bind();

        if (_BindItems)
            ViewBindings.BindToViewCollection(this, PopupCharacters._ItemsProperty, delegate(ViewModel viewModel)
            {
                // The as cast yields null for any item that is not an ItemCharacterViewModel, and
                // that null goes to CreateItemsView unchanged.
                return CreateItemsView(viewModel as ItemCharacterViewModel);
            }, ItemsAdded, ItemsRemoved, _ItemsContainer, _ItemsSceneFirst);
    }

    protected override void InitializeViewModel(ViewModel viewModel)
    {
        base.InitializeViewModel(viewModel);
    }

    public virtual void ExecuteLoad()
    {
        ExecuteCommand(PopupCharacters.Load);
    }
}
