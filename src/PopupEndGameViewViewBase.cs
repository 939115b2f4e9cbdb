/*
 * Unity view for the end-of-run popup. CreateModel asks the shared GameManager.Container for the
 * PopupEndGameController and requests a model from it. InitializeViewModel then copies the
 * inspector links and the state into that model. ExecuteShare runs the model's Share command. The
 * public fields are hidden in the inspector but, being public, are still serialized.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Results popup: the score label, end state, avatar and pet are seeded from the inspector.
/// </summary>
public class PopupEndGameViewViewBase : PopupView
{

    #region ViewModelProperties

    [UFGroup("View Model Properties")]
    [HideInInspector]
    public ViewBase _CurScore;

    [UFGroup("View Model Properties")]
    [HideInInspector]
    public StateEnd _State;

    [UFGroup("View Model Properties")]
    [HideInInspector]
    public ViewBase _Avatar;

    [UFGroup("View Model Properties")]
    [HideInInspector]
    public ViewBase _AvatarPet;

    #endregion ViewModelProperties

    public PopupEndGameViewModel PopupEndGame
    {
        // This is a hard cast: a bound model of another type throws InvalidCastException, while no
        // model gives null.
        get { return (PopupEndGameViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override Type ViewModelType
    {
        get
        {
            return typeof(PopupEndGameViewModel);
        }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PopupEndGameController>());
    }

    /// <summary>
    /// A linked view that is unset or holds another model type gives null.
    /// </summary>
    protected override void InitializeViewModel(ViewModel viewModel)
    {
        base.InitializeViewModel(viewModel);

        var model = (PopupEndGameViewModel)viewModel;

        // Assigning through the CurScore setter also points the label model's ParentPopupEndGame
        // at this model, and Avatar and AvatarPet below do the same.
        model.CurScore = _CurScore == null ? null : _CurScore.ViewModelObject as LabelNumberViewModel;
        // An enum field left unset in the inspector holds 0, which is StateEnd.None.
        model.State = _State;
        model.Avatar = _Avatar == null ? null : _Avatar.ViewModelObject as AvatarViewModel;
        model.AvatarPet = _AvatarPet == null ? null : _AvatarPet.ViewModelObject as AvatarPetViewModel;
    }

    public virtual void ExecuteShare()
    {
        ExecuteCommand(PopupEndGame.Share);
    }
}
