/*
 * Binds a pet picture view to its model's PetId. The model is requested through the AvatarPet
 * controller, and every PetId value goes to the PetIdChanged hook.
 */
using Invert.MVC;
using Invert.StateMachine;
using Invert.XWing;
using UnityEngine;

/// <summary>
/// Pet picture with a bound pet id.
/// </summary>
public class AvatarPetViewViewBase : AvatarPetViewBase
{
    #region View Model Class
    [UFToggleGroup("PetId")]
    [HideInInspector][UFRequireInstanceMethod("PetIdChanged")]
    public bool _BindPetId = true;
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<AvatarPetController>());
    }
    public virtual void PetIdChanged(int value)
    {
    }
    public override void Bind()
    {
        base.Bind();
        #region PetId
        if (this._BindPetId)
        {
            // The binding is made only while _BindPetId is set. Subclasses override PetIdChanged
            // to react to the value.
            ViewBindings.BindProperty(this, AvatarPet._PetIdProperty, value => PetIdChanged(value), true);
        }
        #endregion
    }
    #endregion
}
