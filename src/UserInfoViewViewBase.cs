/*
 * Extends UserInfoViewBase with a model from the resolved UserInfoController. Unless _BindHeroId
 * is cleared, it also subscribes the empty HeroIdChanged hook to every HeroId change.
 */
using UnityEngine;
using UnityEngine.UI;

public class UserInfoViewViewBase : UserInfoViewBase
{

    [HideInInspector]
    [UFToggleGroup("HeroId")]
    [UFRequireInstanceMethod("HeroIdChanged")]
    public bool _BindHeroId = true;

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<UserInfoController>());
    }

    public virtual void HeroIdChanged(int value)
    {
    }

    public override void Bind()
    {
        base.Bind();

        if (_BindHeroId)
            ViewBindings.BindProperty(this, UserInfo._HeroIdProperty, HeroIdChanged, true);
    }
}
