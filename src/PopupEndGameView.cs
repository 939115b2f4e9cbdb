/*
 * Shows the end-of-run results. On opening it resets the time scale, plays sounds, shows an
 * interstitial ad and calls LoadInfo. LoadInfo scores the run, updates the best score and coins,
 * and commits them. It then counts the displayed score up every 10 ms until it reaches the target
 * and sets State to None.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UniRx;
using System.Globalization;

public class PopupEndGameView : PopupEndGameViewViewBase
{ 
    public Text _TextBestScore;
    public Text _TextDistance;
    public Text _TextBonus;
    public Text _TextCoin;
    private int _targetScore;
    private int _curScore;
    private int _incScore;

    #region Bindings
    public override void ActiveChanged(bool value)
    {
        base.ActiveChanged(value);

        // Time scale is restored on both open and close, so the game is never left paused behind
        // this popup.
        Time.timeScale = 1;

        if (!value)
        {
            return;
        }
        STSound.Instance.Play_r_game_over();

        if (!SA_Singleton<UM_AdManager>.instance.IsInited)// *** IMPORTANT ***
            SA_Singleton<UM_AdManager>.instance.Init();// *** IMPORTANT ***

        SA_Singleton<UM_AdManager>.instance.StartInterstitialAd();

        PopupEndGame.State = StateEnd.Counter;
        LoadInfo();
    }
    #endregion

    public void LoadInfo()
    {
        PopupEndGame.Avatar.ChacacterId = StCharacterDetailTable.Instance.CharacterSelected;

        PopupEndGame.AvatarPet.PetId = StPetTable.Data.PetSelected;

        _TextDistance.text = GameResult.Distance.ToString(CultureInfo.InvariantCulture);
        _TextBonus.text = GameResult.Bonus.ToString(CultureInfo.InvariantCulture);

        _curScore = 0;
        // For example, distance 50 and bonus 30 give a target of 5030 and a step of 25, so the
        // count finishes in 202 ticks, about 2 seconds. A step of at least 1 keeps small scores
        // moving.
        _targetScore = GameResult.Distance * 100 + GameResult.Bonus;
        _incScore = Math.Max(1, _targetScore / 200);

        if (_targetScore > StUserInfoTable.Data.BestScore)
        {
            StUserInfoTable.Data.BestScore = _targetScore;
        }

        // Uses integer division. For example, 5030 / 280 gives 17 coins.
        var coin = _targetScore / 280;
        StUserInfoTable.Data.Coins += coin;

        StUserInfoTable.Commit();
        
        STSound.Instance.Play_u_result();

        ViewBindings.DisposeWhenChanged<StateEnd>(Observable.Interval(TimeSpan.FromMilliseconds(10)).Subscribe((_) =>
        {
            _curScore += _incScore;
            if (_curScore > _targetScore)
            {
                _curScore = _targetScore;
            }

            PopupEndGame.CurScore.Number = _curScore.ToString(CultureInfo.InvariantCulture);

            if (_curScore >= _targetScore)
            {
                PopupEndGame.State = StateEnd.None;
            }
        }), PopupEndGame.StateProperty, true);

        _TextBestScore.text = StUserInfoTable.Data.BestScore.ToString(CultureInfo.InvariantCulture);
        _TextCoin.text = coin.ToString(CultureInfo.InvariantCulture);
    }
}
