/*
 * Plays the game's music and sound effects through one persistent manager object. The Instance
 * getter builds that object on first use, gives it one child holding three AudioSources for music
 * and another holding three for effects, applies the user's mute settings and keeps it across
 * scene loads. Each clip is loaded by path from a Resources folder the first time its property is
 * read, then cached in a field. Play_ and PlayEffect_ methods pass a clip through an optional
 * per-clip throttle window and then to PLayOneShot or PLayOneShotEffect, which rotate over the
 * effect sources. PlayList_bgm and PlayBackground loop music on the first music source.
 */
using UnityEngine;
using System;

/// <summary>
/// Singleton MonoBehaviour that owns the audio sources and the clip caches. Every single-clip
/// AudioClip field pairs with a float field holding the Time.time of that clip's last accepted
/// play, which the throttle checks read.
/// </summary>
public class STSound : MonoBehaviour
{
	/// <summary>
	/// Assigned only inside the Instance getter and null until that getter first runs; static, so
	/// it is shared by every copy of this component.
	/// </summary>
	private static STSound _instance;

	/// <summary>
	/// Sub-paths under path_inclass for the music tracks; the array position is the index
	/// PlayList_bgm takes, so index 2 loads "Sound/bgm/r_bgm_03". Its length must stay equal to
	/// bgm_legnth, because bgm_ is sized from that count and the random pick is bounded by it.
	/// </summary>
	readonly string[] bgm_childrennames = {"bgm/r_bgm_01", "bgm/r_bgm_02", "bgm/r_bgm_03", "bgm/r_bgm_04",};

	/// <summary>
	/// Sub-paths for the coin sounds, indexed 0 to 5 by PlayList_coin; the length must match
	/// coin_legnth for the same reason as the music list.
	/// </summary>
	readonly string[] coin_childrennames = {"coin/r_get_star_01", "coin/r_get_star_02", "coin/r_get_star_03", "coin/r_get_star_04", "coin/r_get_star_05", "coin/r_get_star_06",};

	/// <summary>
	/// Cache for _addScore: null until the property is first read, and still null after a read if
	/// no asset was found at the path.
	/// </summary>
	AudioClip addScore_;
	/// <summary>
	/// Shared by Play_addScore and PlayEffect_addScore, so a play through either method starts the
	/// throttle window for both; it stays 0 until the first accepted play.
	/// </summary>
	private float addScore_time;
	/// <summary>
	/// Allocated on the first PlayList_bgm call with bgm_legnth slots; each slot loads separately
	/// the first time its index is requested.
	/// </summary>
	AudioClip[] bgm_;
	/// <summary>
	/// A single timestamp for all music tracks, so the throttle window in PlayList_bgm also blocks
	/// a different track index, not just a repeat of the same one.
	/// </summary>
	private float bgm_time;
	/// <summary>
	/// Coin clips, allocated and filled per index by PlayList_coin just like bgm_.
	/// </summary>
	AudioClip[] coin_;
	/// <summary>
	/// One timestamp for all six coin clips: with the default 0.08 window, coin 0 at 5.00 s
	/// followed by coin 3 at 5.05 s drops the second, because 0.05 &lt; 0.08.
	/// </summary>
	private float coin_time;
	AudioClip i_cosume_heart_;
	private float i_cosume_heart_time;
	AudioClip i_invincible_;
	private float i_invincible_time;
	AudioClip i_magnet_;
	private float i_magnet_time;
	AudioClip i_rush_;
	private float i_rush_time;
	AudioClip i_shell_break_;
	private float i_shell_break_time;
	AudioClip jelly_;
	private float jelly_time;
	AudioClip niudan_;
	private float niudan_time;
	AudioClip r_alert_;
	private float r_alert_time;
	AudioClip r_beat_player_;
	private float r_beat_player_time;
	AudioClip r_bonus_;
	private float r_bonus_time;
	AudioClip r_ch_die_;
	private float r_ch_die_time;
	AudioClip r_end_tutorial_;
	private float r_end_tutorial_time;
	AudioClip r_fevertime_;
	private float r_fevertime_time;
	AudioClip r_game_over_;
	private float r_game_over_time;
	AudioClip r_get_flystar_;
	private float r_get_flystar_time;
	AudioClip r_get_item_;
	private float r_get_item_time;
	AudioClip r_get_star_pet_;
	private float r_get_star_pet_time;
	AudioClip r_get_star_pink_;
	private float r_get_star_pink_time;
	AudioClip r_jump_;
	AudioClip r_jump_big_;
	private float r_jump_big_time;
	private float r_jump_time;
	AudioClip r_landing_;
	AudioClip r_landing_big_;
	private float r_landing_big_time;
	private float r_landing_time;
	AudioClip r_meteor_;
	AudioClip r_meteor_break_;
	private float r_meteor_break_time;
	private float r_meteor_time;
	AudioClip r_monster_break_;
	private float r_monster_break_time;
	AudioClip r_screen_clear_;
	private float r_screen_clear_time;
	AudioClip r_second_jump_big_boy_;
	private float r_second_jump_big_boy_time;
	AudioClip r_second_jump_big_girl_;
	private float r_second_jump_big_girl_time;
	AudioClip r_second_jump_boy_;
	private float r_second_jump_boy_time;
	AudioClip r_second_jump_girl_;
	private float r_second_jump_girl_time;
	AudioClip r_speedup_;
	private float r_speedup_time;
	AudioClip r_spring_;
	private float r_spring_time;
	AudioClip r_star_fly_;
	private float r_star_fly_time;
	AudioClip r_trap_appear_;
	private float r_trap_appear_time;
	AudioClip thief_Catch_;
	private float thief_Catch_time;
	AudioClip thief_drop_;
	private float thief_drop_time;
	AudioClip thief_runaway_;
	private float thief_runaway_time;
	AudioClip u_back_;
	private float u_back_time;
	AudioClip u_bestscore_;
	private float u_bestscore_time;
	/// <summary>
	/// The clip cached here is played two ways: as a one-shot on an effect source by Play_u_bgm,
	/// and looped on the first music source by PlayBackgroundMenu.
	/// </summary>
	AudioClip u_bgm_;
	private float u_bgm_time;
	AudioClip u_btn_click_;
	AudioClip u_btn_click_item_;
	private float u_btn_click_item_time;
	private float u_btn_click_time;
	AudioClip u_buy_pet_;
	private float u_buy_pet_time;
	AudioClip u_cancel_;
	private float u_cancel_time;
	AudioClip u_get_coin_;
	private float u_get_coin_time;
	AudioClip u_get_ruby_;
	private float u_get_ruby_time;
	AudioClip u_holy_;
	private float u_holy_time;
	AudioClip u_level_up_;
	private float u_level_up_time;
	AudioClip u_open_treasure_;
	private float u_open_treasure_time;
	AudioClip u_pause_;
	private float u_pause_time;
	AudioClip u_rank_change_;
	private float u_rank_change_time;
	AudioClip u_readygo_;
	private float u_readygo_time;
	AudioClip u_result_;
	private float u_result_time;
	AudioClip u_shoe_send_;
	private float u_shoe_send_time;
	AudioClip u_shoping_;
	private float u_shoping_time;
	AudioClip u_takephoto_;
	private float u_takephoto_time;
	AudioClip u_unlock_;
	private float u_unlock_time;
	/// <summary>
	/// Replaced by the Instance getter with the three sources on the _SfxSources child; if still
	/// null when a clip plays, the play methods fill it from this object's own AudioSources
	/// instead.
	/// </summary>
	public AudioSource[] sfxAudio;


	/// <summary>
	/// Set by the Instance getter to the three _BgmSources sources. Only element 0 receives clips
	/// in this class; the mute setter touches all of them.
	/// </summary>
	public AudioSource[] bgmAudio;
	/// <summary>
	/// Rotation cursor into sfxAudio. The play methods increment it before use, so starting from 1
	/// the first effect goes to source 2.
	/// </summary>
	public int audio_index = 1;
	/// <summary>
	/// Sizes bgm_ and is the exclusive upper bound for the random track pick, so with 4 the picks
	/// are 0 to 3.
	/// </summary>
	int bgm_legnth = 4;
	/// <summary>
	/// Same role for coin_, giving coin picks 0 to 5.
	/// </summary>
	int coin_legnth = 6;

	/// <summary>
	/// Prefix for every Resources.Load path built in this class, e.g. "Sound" + "/r_jump" gives
	/// "Sound/r_jump".
	/// </summary>
	string path_inclass = "Sound";

	/// <summary>
	/// Static lock object that makes the null check and the construction in Instance run as one
	/// step per caller.
	/// </summary>
	static readonly System.Object Lock = new System.Object();

	/// <summary>
	/// Lazy singleton accessor. On the first call it finds or creates the manager object, adds the
	/// music and effect sources, applies the stored mute settings and marks the object to survive
	/// scene loads; later calls return the cached component.
	/// </summary>
	public static STSound Instance
	{
		get
		{
			lock (Lock)
			{

				// UnityEngine.Object overloads ==, so a destroyed component also compares equal to
				// null here and the whole setup runs again.
				if (_instance == null)
				{

					// Reuses a scene object that already has this name before falling back to
					// creating one.
					GameObject go = GameObject.Find("_STSoundManager");

					if (go == null)
					{
						// The new object gets the exact name the lookup above searches for, so a
						// later rebuild finds it instead of creating a second manager.
						go = new GameObject();
						go.name = "_STSoundManager";

						_instance = go.AddComponent<STSound>();
					}

					// For a freshly created object this returns the component just added; for a
					// found object it picks up whatever STSound that object already carries.
					_instance = go.GetComponent<STSound>();
					// Parented under the manager so these sources share its lifetime, including
					// the DontDestroyOnLoad below; the three AddComponent calls give the music
					// array its three entries.
					GameObject bgmSources = new GameObject();
					bgmSources.name = "_BgmSources";
					bgmSources.transform.parent = go.transform;
					bgmSources.AddComponent<AudioSource>();
					bgmSources.AddComponent<AudioSource>();
					bgmSources.AddComponent<AudioSource>();
					// Effect sources live on their own child, so GetComponents below returns only
					// these three and not the music sources.
					GameObject sfxSources = new GameObject();
					sfxSources.name = "_SfxSources";
					sfxSources.transform.parent = go.transform;
					sfxSources.AddComponent<AudioSource>();
					sfxSources.AddComponent<AudioSource>();
					sfxSources.AddComponent<AudioSource>();
					// These assignments overwrite any arrays set on the component beforehand, so
					// the rotation and mute logic always work on the generated sources.
					_instance.bgmAudio = bgmSources.GetComponents<AudioSource>();
					_instance.sfxAudio = sfxSources.GetComponents<AudioSource>();
					// Must come after both arrays are assigned, because the MuteBgm and MuteSfx
					// setters loop over them. A setting of true means sound on, hence the
					// negation.
					_instance.MuteBgm = !StUserSettingsTable.Data.Bgm;
					_instance.MuteSfx = !StUserSettingsTable.Data.Sfx;
					// Called on the root object; its children, and with them every source, are
					// kept across scene loads too.
					DontDestroyOnLoad(go);

				}

				return _instance;
			}
		}
	}




	#region property

	/// <summary>
	/// Reads element 0 as the state of the whole group, which holds because the setter writes the
	/// same value to every source. The getter needs bgmAudio to have at least one element.
	/// </summary>
	public bool MuteBgm
	{
		get { return bgmAudio[0].mute; }
		set
		{
			// Writing every source, not just element 0, keeps the group consistent for the getter.
			foreach (var v in bgmAudio)
			{
				v.mute = value;
			}
		}
	}

	/// <summary>
	/// Same scheme for the effect sources: element 0 stands for the group and the setter writes all
	/// of them.
	/// </summary>
	public bool MuteSfx
	{
		get { return sfxAudio[0].mute; }
		set
		{
			foreach (var v in sfxAudio)
			{
				v.mute = value;
			}

		}
	}

	#endregion

	/// <summary>
	/// Lazy loader shared in shape by every clip property below: load from
	/// "&lt;path_inclass&gt;/&lt;name&gt;" on first read, cache in the backing field, return the
	/// cache afterwards. Resources.Load returns null when no asset matches the path, so a missing
	/// clip is looked up again on every read.
	/// </summary>
	public AudioClip _addScore
	{
		get
		{
			if (addScore_ == null)
			{
				// Resolves to "Sound/addScore" with the current prefix; the asset must sit at that
				// path inside a Resources folder.
				addScore_ = Resources.Load<AudioClip>(path_inclass + "/addScore");
			}

			return addScore_;
		}
	}

	/// <summary>
	/// Same lazy pattern; a failed load is retried on each read rather than remembered.
	/// </summary>
	public AudioClip _i_cosume_heart
	{
		get
		{
			if (i_cosume_heart_ == null)
			{
				i_cosume_heart_ = Resources.Load<AudioClip>(path_inclass + "/i_cosume_heart");
			}

			return i_cosume_heart_;
		}
	}

	public AudioClip _i_invincible
	{
		get
		{
			if (i_invincible_ == null)
			{
				i_invincible_ = Resources.Load<AudioClip>(path_inclass + "/i_invincible");
			}

			return i_invincible_;
		}
	}

	public AudioClip _i_magnet
	{
		get
		{
			if (i_magnet_ == null)
			{
				i_magnet_ = Resources.Load<AudioClip>(path_inclass + "/i_magnet");
			}

			return i_magnet_;
		}
	}

	public AudioClip _i_rush
	{
		get
		{
			if (i_rush_ == null)
			{
				i_rush_ = Resources.Load<AudioClip>(path_inclass + "/i_rush");
			}

			return i_rush_;
		}
	}

	public AudioClip _i_shell_break
	{
		get
		{
			if (i_shell_break_ == null)
			{
				i_shell_break_ = Resources.Load<AudioClip>(path_inclass + "/i_shell_break");
			}

			return i_shell_break_;
		}
	}

	public AudioClip _jelly
	{
		get
		{
			if (jelly_ == null)
			{
				jelly_ = Resources.Load<AudioClip>(path_inclass + "/jelly");
			}

			return jelly_;
		}
	}

	public AudioClip _niudan
	{
		get
		{
			if (niudan_ == null)
			{
				niudan_ = Resources.Load<AudioClip>(path_inclass + "/niudan");
			}

			return niudan_;
		}
	}

	public AudioClip _r_alert
	{
		get
		{
			if (r_alert_ == null)
			{
				r_alert_ = Resources.Load<AudioClip>(path_inclass + "/r_alert");
			}

			return r_alert_;
		}
	}

	public AudioClip _r_beat_player
	{
		get
		{
			if (r_beat_player_ == null)
			{
				r_beat_player_ = Resources.Load<AudioClip>(path_inclass + "/r_beat_player");
			}

			return r_beat_player_;
		}
	}

	public AudioClip _r_bonus
	{
		get
		{
			if (r_bonus_ == null)
			{
				r_bonus_ = Resources.Load<AudioClip>(path_inclass + "/r_bonus");
			}

			return r_bonus_;
		}
	}

	public AudioClip _r_ch_die
	{
		get
		{
			if (r_ch_die_ == null)
			{
				r_ch_die_ = Resources.Load<AudioClip>(path_inclass + "/r_ch_die");
			}

			return r_ch_die_;
		}
	}

	public AudioClip _r_end_tutorial
	{
		get
		{
			if (r_end_tutorial_ == null)
			{
				r_end_tutorial_ = Resources.Load<AudioClip>(path_inclass + "/r_end_tutorial");
			}

			return r_end_tutorial_;
		}
	}

	public AudioClip _r_fevertime
	{
		get
		{
			if (r_fevertime_ == null)
			{
				r_fevertime_ = Resources.Load<AudioClip>(path_inclass + "/r_fevertime");
			}

			return r_fevertime_;
		}
	}

	public AudioClip _r_game_over
	{
		get
		{
			if (r_game_over_ == null)
			{
				r_game_over_ = Resources.Load<AudioClip>(path_inclass + "/r_game_over");
			}

			return r_game_over_;
		}
	}

	public AudioClip _r_get_flystar
	{
		get
		{
			if (r_get_flystar_ == null)
			{
				r_get_flystar_ = Resources.Load<AudioClip>(path_inclass + "/r_get_flystar");
			}

			return r_get_flystar_;
		}
	}

	public AudioClip _r_get_item
	{
		get
		{
			if (r_get_item_ == null)
			{
				r_get_item_ = Resources.Load<AudioClip>(path_inclass + "/r_get_item");
			}

			return r_get_item_;
		}
	}

	public AudioClip _r_get_star_pet
	{
		get
		{
			if (r_get_star_pet_ == null)
			{
				r_get_star_pet_ = Resources.Load<AudioClip>(path_inclass + "/r_get_star_pet");
			}

			return r_get_star_pet_;
		}
	}

	public AudioClip _r_get_star_pink
	{
		get
		{
			if (r_get_star_pink_ == null)
			{
				r_get_star_pink_ = Resources.Load<AudioClip>(path_inclass + "/r_get_star_pink");
			}

			return r_get_star_pink_;
		}
	}

	/// <summary>
	/// Read by both Play_r_jump and PlayEffect_r_jump, so the first play through either one loads
	/// the clip.
	/// </summary>
	public AudioClip _r_jump
	{
		get
		{
			if (r_jump_ == null)
			{
				r_jump_ = Resources.Load<AudioClip>(path_inclass + "/r_jump");
			}

			return r_jump_;
		}
	}

	public AudioClip _r_jump_big
	{
		get
		{
			if (r_jump_big_ == null)
			{
				r_jump_big_ = Resources.Load<AudioClip>(path_inclass + "/r_jump_big");
			}

			return r_jump_big_;
		}
	}

	public AudioClip _r_landing
	{
		get
		{
			if (r_landing_ == null)
			{
				r_landing_ = Resources.Load<AudioClip>(path_inclass + "/r_landing");
			}

			return r_landing_;
		}
	}

	public AudioClip _r_landing_big
	{
		get
		{
			if (r_landing_big_ == null)
			{
				r_landing_big_ = Resources.Load<AudioClip>(path_inclass + "/r_landing_big");
			}

			return r_landing_big_;
		}
	}

	public AudioClip _r_meteor
	{
		get
		{
			if (r_meteor_ == null)
			{
				r_meteor_ = Resources.Load<AudioClip>(path_inclass + "/r_meteor");
			}

			return r_meteor_;
		}
	}

	public AudioClip _r_meteor_break
	{
		get
		{
			if (r_meteor_break_ == null)
			{
				r_meteor_break_ = Resources.Load<AudioClip>(path_inclass + "/r_meteor_break");
			}

			return r_meteor_break_;
		}
	}

	public AudioClip _r_monster_break
	{
		get
		{
			if (r_monster_break_ == null)
			{
				r_monster_break_ = Resources.Load<AudioClip>(path_inclass + "/r_monster_break");
			}

			return r_monster_break_;
		}
	}

	public AudioClip _r_screen_clear
	{
		get
		{
			if (r_screen_clear_ == null)
			{
				r_screen_clear_ = Resources.Load<AudioClip>(path_inclass + "/r_screen_clear");
			}

			return r_screen_clear_;
		}
	}

	/// <summary>
	/// The boy/girl and big/normal second-jump variants are four separate assets, each with its own
	/// cache field and its own throttle timestamp.
	/// </summary>
	public AudioClip _r_second_jump_big_boy
	{
		get
		{
			if (r_second_jump_big_boy_ == null)
			{
				r_second_jump_big_boy_ = Resources.Load<AudioClip>(path_inclass + "/r_second_jump_big_boy");
			}

			return r_second_jump_big_boy_;
		}
	}

	public AudioClip _r_second_jump_big_girl
	{
		get
		{
			if (r_second_jump_big_girl_ == null)
			{
				r_second_jump_big_girl_ = Resources.Load<AudioClip>(path_inclass + "/r_second_jump_big_girl");
			}

			return r_second_jump_big_girl_;
		}
	}

	public AudioClip _r_second_jump_boy
	{
		get
		{
			if (r_second_jump_boy_ == null)
			{
				r_second_jump_boy_ = Resources.Load<AudioClip>(path_inclass + "/r_second_jump_boy");
			}

			return r_second_jump_boy_;
		}
	}

	public AudioClip _r_second_jump_girl
	{
		get
		{
			if (r_second_jump_girl_ == null)
			{
				r_second_jump_girl_ = Resources.Load<AudioClip>(path_inclass + "/r_second_jump_girl");
			}

			return r_second_jump_girl_;
		}
	}

	public AudioClip _r_speedup
	{
		get
		{
			if (r_speedup_ == null)
			{
				r_speedup_ = Resources.Load<AudioClip>(path_inclass + "/r_speedup");
			}

			return r_speedup_;
		}
	}

	public AudioClip _r_spring
	{
		get
		{
			if (r_spring_ == null)
			{
				r_spring_ = Resources.Load<AudioClip>(path_inclass + "/r_spring");
			}

			return r_spring_;
		}
	}

	public AudioClip _r_star_fly
	{
		get
		{
			if (r_star_fly_ == null)
			{
				r_star_fly_ = Resources.Load<AudioClip>(path_inclass + "/r_star_fly");
			}

			return r_star_fly_;
		}
	}

	public AudioClip _r_trap_appear
	{
		get
		{
			if (r_trap_appear_ == null)
			{
				r_trap_appear_ = Resources.Load<AudioClip>(path_inclass + "/r_trap_appear");
			}

			return r_trap_appear_;
		}
	}

	public AudioClip _thief_Catch
	{
		get
		{
			if (thief_Catch_ == null)
			{
				thief_Catch_ = Resources.Load<AudioClip>(path_inclass + "/thief_Catch");
			}

			return thief_Catch_;
		}
	}

	public AudioClip _thief_drop
	{
		get
		{
			if (thief_drop_ == null)
			{
				thief_drop_ = Resources.Load<AudioClip>(path_inclass + "/thief_drop");
			}

			return thief_drop_;
		}
	}

	public AudioClip _thief_runaway
	{
		get
		{
			if (thief_runaway_ == null)
			{
				thief_runaway_ = Resources.Load<AudioClip>(path_inclass + "/thief_runaway");
			}

			return thief_runaway_;
		}
	}

	public AudioClip _u_back
	{
		get
		{
			if (u_back_ == null)
			{
				u_back_ = Resources.Load<AudioClip>(path_inclass + "/u_back");
			}

			return u_back_;
		}
	}

	public AudioClip _u_bestscore
	{
		get
		{
			if (u_bestscore_ == null)
			{
				u_bestscore_ = Resources.Load<AudioClip>(path_inclass + "/u_bestscore");
			}

			return u_bestscore_;
		}
	}

	/// <summary>
	/// Also used by PlayBackgroundMenu, so playing the menu music fills this cache for Play_u_bgm
	/// as well.
	/// </summary>
	public AudioClip _u_bgm
	{
		get
		{
			if (u_bgm_ == null)
			{
				u_bgm_ = Resources.Load<AudioClip>(path_inclass + "/u_bgm");
			}

			return u_bgm_;
		}
	}

	public AudioClip _u_btn_click
	{
		get
		{
			if (u_btn_click_ == null)
			{
				u_btn_click_ = Resources.Load<AudioClip>(path_inclass + "/u_btn_click");
			}

			return u_btn_click_;
		}
	}

	public AudioClip _u_btn_click_item
	{
		get
		{
			if (u_btn_click_item_ == null)
			{
				u_btn_click_item_ = Resources.Load<AudioClip>(path_inclass + "/u_btn_click_item");
			}

			return u_btn_click_item_;
		}
	}

	public AudioClip _u_buy_pet
	{
		get
		{
			if (u_buy_pet_ == null)
			{
				u_buy_pet_ = Resources.Load<AudioClip>(path_inclass + "/u_buy_pet");
			}

			return u_buy_pet_;
		}
	}

	public AudioClip _u_cancel
	{
		get
		{
			if (u_cancel_ == null)
			{
				u_cancel_ = Resources.Load<AudioClip>(path_inclass + "/u_cancel");
			}

			return u_cancel_;
		}
	}

	public AudioClip _u_get_coin
	{
		get
		{
			if (u_get_coin_ == null)
			{
				u_get_coin_ = Resources.Load<AudioClip>(path_inclass + "/u_get_coin");
			}

			return u_get_coin_;
		}
	}

	public AudioClip _u_get_ruby
	{
		get
		{
			if (u_get_ruby_ == null)
			{
				u_get_ruby_ = Resources.Load<AudioClip>(path_inclass + "/u_get_ruby");
			}

			return u_get_ruby_;
		}
	}

	public AudioClip _u_holy
	{
		get
		{
			if (u_holy_ == null)
			{
				u_holy_ = Resources.Load<AudioClip>(path_inclass + "/u_holy");
			}

			return u_holy_;
		}
	}

	public AudioClip _u_level_up
	{
		get
		{
			if (u_level_up_ == null)
			{
				u_level_up_ = Resources.Load<AudioClip>(path_inclass + "/u_level_up");
			}

			return u_level_up_;
		}
	}

	public AudioClip _u_open_treasure
	{
		get
		{
			if (u_open_treasure_ == null)
			{
				u_open_treasure_ = Resources.Load<AudioClip>(path_inclass + "/u_open_treasure");
			}

			return u_open_treasure_;
		}
	}

	public AudioClip _u_pause
	{
		get
		{
			if (u_pause_ == null)
			{
				u_pause_ = Resources.Load<AudioClip>(path_inclass + "/u_pause");
			}

			return u_pause_;
		}
	}

	public AudioClip _u_rank_change
	{
		get
		{
			if (u_rank_change_ == null)
			{
				u_rank_change_ = Resources.Load<AudioClip>(path_inclass + "/u_rank_change");
			}

			return u_rank_change_;
		}
	}

	public AudioClip _u_readygo
	{
		get
		{
			if (u_readygo_ == null)
			{
				u_readygo_ = Resources.Load<AudioClip>(path_inclass + "/u_readygo");
			}

			return u_readygo_;
		}
	}

	public AudioClip _u_result
	{
		get
		{
			if (u_result_ == null)
			{
				u_result_ = Resources.Load<AudioClip>(path_inclass + "/u_result");
			}

			return u_result_;
		}
	}

	public AudioClip _u_shoe_send
	{
		get
		{
			if (u_shoe_send_ == null)
			{
				u_shoe_send_ = Resources.Load<AudioClip>(path_inclass + "/u_shoe_send");
			}

			return u_shoe_send_;
		}
	}

	public AudioClip _u_shoping
	{
		get
		{
			if (u_shoping_ == null)
			{
				u_shoping_ = Resources.Load<AudioClip>(path_inclass + "/u_shoping");
			}

			return u_shoping_;
		}
	}

	public AudioClip _u_takephoto
	{
		get
		{
			if (u_takephoto_ == null)
			{
				u_takephoto_ = Resources.Load<AudioClip>(path_inclass + "/u_takephoto");
			}

			return u_takephoto_;
		}
	}

	/// <summary>
	/// Last of the lazy clip properties; same load-once-then-cache behaviour.
	/// </summary>
	public AudioClip _u_unlock
	{
		get
		{
			if (u_unlock_ == null)
			{
				u_unlock_ = Resources.Load<AudioClip>(path_inclass + "/u_unlock");
			}

			return u_unlock_;
		}
	}

	/// <summary>
	/// Plays music track index 0 to 3 on the looping music source. Out-of-range indexes throw on
	/// the array access. The throttle uses the shared bgm_time, and the track always starts at
	/// volume 1.
	/// </summary>
	public void PlayList_bgm(int index, float time = -1, float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1)
	{
		// The array is created once and kept, so clips loaded for earlier indexes stay cached.
		if (bgm_ == null)
		{
			bgm_ = new AudioClip[bgm_legnth];
		}

		// Loads only the requested slot; other tracks stay unloaded until asked for.
		if (bgm_[index] == null)
		{
			bgm_[index] = Resources.Load<AudioClip>(path_inclass + "/" + bgm_childrennames[index]);
		}


		// A failed load is only logged here; the call still goes on to the throttle check and to
		// PlayBackground.
		if (bgm_[index] == null)
		{
			Debug.Log("khong load dc:" + path_inclass + "/" + bgm_childrennames[index]);
		}

		// Throttle: with time = 3 and the last accepted track at 10.0 s, a call at 12.0 s returns
		// because 2.0 < 3. The default -1, and any value up to 0, skips the check entirely.
		if (time > 0 && Time.time - bgm_time < time)
			return;

		// The timestamp moves only on accepted plays, so rejected calls do not push the window
		// forward.
		bgm_time = Time.time;
		// PlayBackground restarts the music source each time, so asking again for the track
		// already playing starts it over from the beginning.
		PlayBackground(bgm_[index], 1);
	}

	/// <summary>
	/// Picks a random track and forwards only the throttle window to PlayList_bgm.
	/// </summary>
	public void PlayList_bgm__random(float time = -1, float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1)
	{
		// The integer overload of Random.Range excludes its upper bound, so with bgm_legnth 4 the
		// index is 0, 1, 2 or 3 and stays inside the array.
		PlayList_bgm(UnityEngine.Random.Range(0, bgm_legnth), time);



	}

	/// <summary>
	/// Plays coin sound index 0 to 5. Unlike the other play methods, the throttle is on by default
	/// at 0.08 s, and a pit_start of -1 selects plain playback instead of randomized pitch and
	/// volume.
	/// </summary>
	public void PlayList_coin(int index, float time = 0.08f, float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1)
	{
		// Created once on first use and then filled slot by slot, like bgm_.
		if (coin_ == null)
		{
			coin_ = new AudioClip[coin_legnth];
		}

		if (coin_[index] == null)
		{
			coin_[index] = Resources.Load<AudioClip>(path_inclass + "/" + coin_childrennames[index]);
		}


		// As with music, a missing clip is only logged and the method carries on.
		if (coin_[index] == null)
		{
			Debug.Log("khong load dc:" + path_inclass + "/" + coin_childrennames[index]);
		}

		// With the default 0.08 s window, pickups at 4.00 s and 4.05 s produce one sound, while
		// one at 4.09 s plays again because 0.09 is not below 0.08.
		if (time > 0 && Time.time - coin_time < time)
			return;

		coin_time = Time.time;
		// -1 here is a sentinel, not a pitch: it routes to PLayOneShot, which plays at pitch 1 and
		// volume 1 and ignores the range arguments.
		if (pit_start == -1)
		{
			PLayOneShot(coin_[index]);
		}
		else
		{
			// Any other pit_start picks pitch and volume at random within the given ranges; with
			// the defaults 1..1 both come out as exactly 1.
			PLayOneShotEffect(coin_[index], pit_start, pit_end, volum_start, volum_end);
		}

	}

	/// <summary>
	/// Its time parameter defaults to -1, so unless a window is passed this variant plays every
	/// call, overriding PlayList_coin's 0.08 default.
	/// </summary>
	public void PlayList_coin__random(float time = -1, float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1)
	{
		// Only the index and the throttle window reach PlayList_coin, so its own pitch and volume
		// defaults of 1 apply.
		PlayList_coin(UnityEngine.Random.Range(0, coin_legnth), time);
	}

	/// <summary>
	/// Template for every Play_ method below: optional throttle on the clip's own timestamp, then
	/// plain playback at pitch 1 and volume 1 on the next effect source.
	/// </summary>
	public void Play_addScore(float time = -1)
	{
		// The timestamps start at 0 and Time.time counts from the start of play, so with time = 2
		// a call at 1.5 s is skipped (1.5 - 0 < 2) even though the clip never played.
		if (time > 0 && Time.time - addScore_time < time)
			return;

		// Recorded before playing, so the next call's window is measured from this moment even if
		// the clip failed to load.
		addScore_time = Time.time;
		PLayOneShot(_addScore);
	}

	/// <summary>
	/// Shares i_cosume_heart_time with PlayEffect_i_cosume_heart; a play through either blocks the
	/// other inside the window.
	/// </summary>
	public void Play_i_cosume_heart(float time = -1)
	{
		if (time > 0 && Time.time - i_cosume_heart_time < time)
			return;

		i_cosume_heart_time = Time.time;
		PLayOneShot(_i_cosume_heart);
	}

	public void Play_i_invincible(float time = -1)
	{
		if (time > 0 && Time.time - i_invincible_time < time)
			return;

		i_invincible_time = Time.time;
		PLayOneShot(_i_invincible);
	}

	public void Play_i_magnet(float time = -1)
	{
		if (time > 0 && Time.time - i_magnet_time < time)
			return;

		i_magnet_time = Time.time;
		PLayOneShot(_i_magnet);
	}

	public void Play_i_rush(float time = -1)
	{
		if (time > 0 && Time.time - i_rush_time < time)
			return;

		i_rush_time = Time.time;
		PLayOneShot(_i_rush);
	}

	public void Play_i_shell_break(float time = -1)
	{
		if (time > 0 && Time.time - i_shell_break_time < time)
			return;

		i_shell_break_time = Time.time;
		PLayOneShot(_i_shell_break);
	}

	public void Play_jelly(float time = -1)
	{
		if (time > 0 && Time.time - jelly_time < time)
			return;

		jelly_time = Time.time;
		PLayOneShot(_jelly);
	}

	public void Play_niudan(float time = -1)
	{
		if (time > 0 && Time.time - niudan_time < time)
			return;

		niudan_time = Time.time;
		PLayOneShot(_niudan);
	}

	/// <summary>
	/// Passing time = 1 limits this clip to one play per second no matter how often it is
	/// triggered; calls in between are simply dropped, not queued.
	/// </summary>
	public void Play_r_alert(float time = -1)
	{
		if (time > 0 && Time.time - r_alert_time < time)
			return;

		r_alert_time = Time.time;
		PLayOneShot(_r_alert);
	}

	public void Play_r_beat_player(float time = -1)
	{
		if (time > 0 && Time.time - r_beat_player_time < time)
			return;

		r_beat_player_time = Time.time;
		PLayOneShot(_r_beat_player);
	}

	public void Play_r_bonus(float time = -1)
	{
		if (time > 0 && Time.time - r_bonus_time < time)
			return;

		r_bonus_time = Time.time;
		PLayOneShot(_r_bonus);
	}

	public void Play_r_ch_die(float time = -1)
	{
		if (time > 0 && Time.time - r_ch_die_time < time)
			return;

		r_ch_die_time = Time.time;
		PLayOneShot(_r_ch_die);
	}

	public void Play_r_end_tutorial(float time = -1)
	{
		if (time > 0 && Time.time - r_end_tutorial_time < time)
			return;

		r_end_tutorial_time = Time.time;
		PLayOneShot(_r_end_tutorial);
	}

	public void Play_r_fevertime(float time = -1)
	{
		if (time > 0 && Time.time - r_fevertime_time < time)
			return;

		r_fevertime_time = Time.time;
		PLayOneShot(_r_fevertime);
	}

	public void Play_r_game_over(float time = -1)
	{
		if (time > 0 && Time.time - r_game_over_time < time)
			return;

		r_game_over_time = Time.time;
		PLayOneShot(_r_game_over);
	}

	public void Play_r_get_flystar(float time = -1)
	{
		if (time > 0 && Time.time - r_get_flystar_time < time)
			return;

		r_get_flystar_time = Time.time;
		PLayOneShot(_r_get_flystar);
	}

	public void Play_r_get_item(float time = -1)
	{
		if (time > 0 && Time.time - r_get_item_time < time)
			return;

		r_get_item_time = Time.time;
		PLayOneShot(_r_get_item);
	}

	public void Play_r_get_star_pet(float time = -1)
	{
		if (time > 0 && Time.time - r_get_star_pet_time < time)
			return;

		r_get_star_pet_time = Time.time;
		PLayOneShot(_r_get_star_pet);
	}

	public void Play_r_get_star_pink(float time = -1)
	{
		if (time > 0 && Time.time - r_get_star_pink_time < time)
			return;

		r_get_star_pink_time = Time.time;
		PLayOneShot(_r_get_star_pink);
	}

	/// <summary>
	/// Shares r_jump_time with PlayEffect_r_jump, but not with Play_r_jump_big, which keeps its own
	/// timestamp.
	/// </summary>
	public void Play_r_jump(float time = -1)
	{
		if (time > 0 && Time.time - r_jump_time < time)
		return;

		r_jump_time = Time.time;
		PLayOneShot(_r_jump);
	}

	public void Play_r_jump_big(float time = -1)
	{
		if (time > 0 && Time.time - r_jump_big_time < time)
			return;

		r_jump_big_time = Time.time;
		PLayOneShot(_r_jump_big);
	}

	/// <summary>
	/// A time of 0 fails the time &gt; 0 test, so every call plays, the same as leaving the default
	/// -1.
	/// </summary>
	public void Play_r_landing(float time = -1)
	{
		if (time > 0 && Time.time - r_landing_time < time)
		return;

		r_landing_time = Time.time;
		PLayOneShot(_r_landing);
	}

	public void Play_r_landing_big(float time = -1)
	{
		if (time > 0 && Time.time - r_landing_big_time < time)
			return;

		r_landing_big_time = Time.time;
		PLayOneShot(_r_landing_big);
	}

	public void Play_r_meteor(float time = -1)
	{
		if (time > 0 && Time.time - r_meteor_time < time)
		return;

		r_meteor_time = Time.time;
		PLayOneShot(_r_meteor);
	}

	public void Play_r_meteor_break(float time = -1)
	{
		if (time > 0 && Time.time - r_meteor_break_time < time)
			return;

		r_meteor_break_time = Time.time;
		PLayOneShot(_r_meteor_break);
	}

	public void Play_r_monster_break(float time = -1)
	{
		if (time > 0 && Time.time - r_monster_break_time < time)
			return;

		r_monster_break_time = Time.time;
		PLayOneShot(_r_monster_break);
	}

	public void Play_r_screen_clear(float time = -1)
	{
		if (time > 0 && Time.time - r_screen_clear_time < time)
			return;

		r_screen_clear_time = Time.time;
		PLayOneShot(_r_screen_clear);
	}

	public void Play_r_second_jump_big_boy(float time = -1)
	{
		if (time > 0 && Time.time - r_second_jump_big_boy_time < time)
			return;

		r_second_jump_big_boy_time = Time.time;
		PLayOneShot(_r_second_jump_big_boy);
	}

	public void Play_r_second_jump_big_girl(float time = -1)
	{
		if (time > 0 && Time.time - r_second_jump_big_girl_time < time)
			return;

		r_second_jump_big_girl_time = Time.time;
		PLayOneShot(_r_second_jump_big_girl);
	}

	public void Play_r_second_jump_boy(float time = -1)
	{
		if (time > 0 && Time.time - r_second_jump_boy_time < time)
			return;

		r_second_jump_boy_time = Time.time;
		PLayOneShot(_r_second_jump_boy);
	}

	public void Play_r_second_jump_girl(float time = -1)
	{
		if (time > 0 && Time.time - r_second_jump_girl_time < time)
			return;

		r_second_jump_girl_time = Time.time;
		PLayOneShot(_r_second_jump_girl);
	}

	public void Play_r_speedup(float time = -1)
	{
		if (time > 0 && Time.time - r_speedup_time < time)
			return;

		r_speedup_time = Time.time;
		PLayOneShot(_r_speedup);
	}

	public void Play_r_spring(float time = -1)
	{
		if (time > 0 && Time.time - r_spring_time < time)
			return;

		r_spring_time = Time.time;
		PLayOneShot(_r_spring);
	}

	public void Play_r_star_fly(float time = -1)
	{
		if (time > 0 && Time.time - r_star_fly_time < time)
			return;

		r_star_fly_time = Time.time;
		PLayOneShot(_r_star_fly);
	}

	public void Play_r_trap_appear(float time = -1)
	{
		if (time > 0 && Time.time - r_trap_appear_time < time)
			return;

		r_trap_appear_time = Time.time;
		PLayOneShot(_r_trap_appear);
	}

	public void Play_thief_Catch(float time = -1)
	{
		if (time > 0 && Time.time - thief_Catch_time < time)
			return;

		thief_Catch_time = Time.time;
		PLayOneShot(_thief_Catch);
	}

	public void Play_thief_drop(float time = -1)
	{
		if (time > 0 && Time.time - thief_drop_time < time)
			return;

		thief_drop_time = Time.time;
		PLayOneShot(_thief_drop);
	}

	public void Play_thief_runaway(float time = -1)
	{
		if (time > 0 && Time.time - thief_runaway_time < time)
			return;

		thief_runaway_time = Time.time;
		PLayOneShot(_thief_runaway);
	}

	public void Play_u_back(float time = -1)
	{
		if (time > 0 && Time.time - u_back_time < time)
			return;

		u_back_time = Time.time;
		PLayOneShot(_u_back);
	}

	public void Play_u_bestscore(float time = -1)
	{
		if (time > 0 && Time.time - u_bestscore_time < time)
			return;

		u_bestscore_time = Time.time;
		PLayOneShot(_u_bestscore);
	}

	/// <summary>
	/// Plays the menu music clip once on an effect source, without looping; PlayBackgroundMenu is
	/// the path that loops it on the music source.
	/// </summary>
	public void Play_u_bgm(float time = -1)
	{
		if (time > 0 && Time.time - u_bgm_time < time)
			return;

		u_bgm_time = Time.time;
		PLayOneShot(_u_bgm);
	}

	/// <summary>
	/// Example: with time = 0.2, clicks at 1.00 s, 1.10 s and 1.25 s play at 1.00 s and 1.25 s
	/// only, since the 1.10 s call leaves the timestamp at 1.00.
	/// </summary>
	public void Play_u_btn_click(float time = -1)
	{
		if (time > 0 && Time.time - u_btn_click_time < time)
			return;

		u_btn_click_time = Time.time;
		PLayOneShot(_u_btn_click);
	}

	public void Play_u_btn_click_item(float time = -1)
	{
		if (time > 0 && Time.time - u_btn_click_item_time < time)
			return;

		u_btn_click_item_time = Time.time;
		PLayOneShot(_u_btn_click_item);
	}

	public void Play_u_buy_pet(float time = -1)
	{
		if (time > 0 && Time.time - u_buy_pet_time < time)
			return;

		u_buy_pet_time = Time.time;
		PLayOneShot(_u_buy_pet);
	}

	public void Play_u_cancel(float time = -1)
	{
		if (time > 0 && Time.time - u_cancel_time < time)
			return;

		u_cancel_time = Time.time;
		PLayOneShot(_u_cancel);
	}

	public void Play_u_get_coin(float time = -1)
	{
		if (time > 0 && Time.time - u_get_coin_time < time)
			return;

		u_get_coin_time = Time.time;
		PLayOneShot(_u_get_coin);
	}

	public void Play_u_get_ruby(float time = -1)
	{
		if (time > 0 && Time.time - u_get_ruby_time < time)
			return;

		u_get_ruby_time = Time.time;
		PLayOneShot(_u_get_ruby);
	}

	public void Play_u_holy(float time = -1)
	{
		if (time > 0 && Time.time - u_holy_time < time)
			return;

		u_holy_time = Time.time;
		PLayOneShot(_u_holy);
	}

	public void Play_u_level_up(float time = -1)
	{
		if (time > 0 && Time.time - u_level_up_time < time)
			return;

		u_level_up_time = Time.time;
		PLayOneShot(_u_level_up);
	}

	public void Play_u_open_treasure(float time = -1)
	{
		if (time > 0 && Time.time - u_open_treasure_time < time)
			return;

		u_open_treasure_time = Time.time;
		PLayOneShot(_u_open_treasure);
	}

	public void Play_u_pause(float time = -1)
	{
		if (time > 0 && Time.time - u_pause_time < time)
			return;

		u_pause_time = Time.time;
		PLayOneShot(_u_pause);
	}

	public void Play_u_rank_change(float time = -1)
	{
		if (time > 0 && Time.time - u_rank_change_time < time)
			return;

		u_rank_change_time = Time.time;
		PLayOneShot(_u_rank_change);
	}

	public void Play_u_readygo(float time = -1)
	{
		if (time > 0 && Time.time - u_readygo_time < time)
			return;

		u_readygo_time = Time.time;
		PLayOneShot(_u_readygo);
	}

	public void Play_u_result(float time = -1)
	{
		if (time > 0 && Time.time - u_result_time < time)
			return;

		u_result_time = Time.time;
		PLayOneShot(_u_result);
	}

	public void Play_u_shoe_send(float time = -1)
	{
		if (time > 0 && Time.time - u_shoe_send_time < time)
			return;

		u_shoe_send_time = Time.time;
		PLayOneShot(_u_shoe_send);
	}

	public void Play_u_shoping(float time = -1)
	{
		if (time > 0 && Time.time - u_shoping_time < time)
			return;

		u_shoping_time = Time.time;
		PLayOneShot(_u_shoping);
	}

	public void Play_u_takephoto(float time = -1)
	{
		if (time > 0 && Time.time - u_takephoto_time < time)
			return;

		u_takephoto_time = Time.time;
		PLayOneShot(_u_takephoto);
	}

	/// <summary>
	/// Last of the plain Play_ wrappers; identical throttle-then-play flow on u_unlock_time.
	/// </summary>
	public void Play_u_unlock(float time = -1)
	{
		if (time > 0 && Time.time - u_unlock_time < time)
			return;

		u_unlock_time = Time.time;
		PLayOneShot(_u_unlock);
	}


	/// <summary>
	/// Template for every PlayEffect_ method below: same throttle as the matching Play_ method on
	/// the same timestamp field, then playback with pitch and volume drawn at random from the given
	/// ranges. The throttle window comes last here, unlike Play_ where it is the only argument.
	/// </summary>
	public void PlayEffect_addScore(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - addScore_time < time)
			return;

		addScore_time = Time.time;
		PLayOneShotEffect(_addScore, pit_start, pit_end, volum_start, volum_end);
	}

	/// <summary>
	/// With pit_start 0.9 and pit_end 1.1 each play gets a pitch somewhere between those two
	/// values; leaving all four at 1 gives the same result as Play_i_cosume_heart.
	/// </summary>
	public void PlayEffect_i_cosume_heart(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - i_cosume_heart_time < time)
			return;

		i_cosume_heart_time = Time.time;
		PLayOneShotEffect(_i_cosume_heart, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_i_invincible(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - i_invincible_time < time)
			return;

		i_invincible_time = Time.time;
		PLayOneShotEffect(_i_invincible, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_i_magnet(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - i_magnet_time < time)
			return;

		i_magnet_time = Time.time;
		PLayOneShotEffect(_i_magnet, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_i_rush(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - i_rush_time < time)
			return;

		i_rush_time = Time.time;
		PLayOneShotEffect(_i_rush, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_i_shell_break(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - i_shell_break_time < time)
			return;

		i_shell_break_time = Time.time;
		PLayOneShotEffect(_i_shell_break, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_jelly(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - jelly_time < time)
			return;

		jelly_time = Time.time;
		PLayOneShotEffect(_jelly, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_niudan(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - niudan_time < time)
			return;

		niudan_time = Time.time;
		PLayOneShotEffect(_niudan, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_r_alert(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - r_alert_time < time)
			return;

		r_alert_time = Time.time;
		PLayOneShotEffect(_r_alert, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_r_beat_player(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - r_beat_player_time < time)
			return;

		r_beat_player_time = Time.time;
		PLayOneShotEffect(_r_beat_player, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_r_bonus(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - r_bonus_time < time)
			return;

		r_bonus_time = Time.time;
		PLayOneShotEffect(_r_bonus, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_r_ch_die(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - r_ch_die_time < time)
			return;

		r_ch_die_time = Time.time;
		PLayOneShotEffect(_r_ch_die, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_r_end_tutorial(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - r_end_tutorial_time < time)
			return;

		r_end_tutorial_time = Time.time;
		PLayOneShotEffect(_r_end_tutorial, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_r_fevertime(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - r_fevertime_time < time)
			return;

		r_fevertime_time = Time.time;
		PLayOneShotEffect(_r_fevertime, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_r_game_over(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - r_game_over_time < time)
			return;

		r_game_over_time = Time.time;
		PLayOneShotEffect(_r_game_over, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_r_get_flystar(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - r_get_flystar_time < time)
			return;

		r_get_flystar_time = Time.time;
		PLayOneShotEffect(_r_get_flystar, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_r_get_item(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - r_get_item_time < time)
			return;

		r_get_item_time = Time.time;
		PLayOneShotEffect(_r_get_item, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_r_get_star_pet(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - r_get_star_pet_time < time)
			return;

		r_get_star_pet_time = Time.time;
		PLayOneShotEffect(_r_get_star_pet, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_r_get_star_pink(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - r_get_star_pink_time < time)
			return;

		r_get_star_pink_time = Time.time;
		PLayOneShotEffect(_r_get_star_pink, pit_start, pit_end, volum_start, volum_end);
	}

	/// <summary>
	/// Pitch and volume are drawn anew on each call, so repeated jumps with a range such as
	/// 0.95..1.05 differ slightly in pitch each time.
	/// </summary>
	public void PlayEffect_r_jump(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - r_jump_time < time)
			return;

		r_jump_time = Time.time;
		PLayOneShotEffect(_r_jump, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_r_jump_big(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - r_jump_big_time < time)
			return;

		r_jump_big_time = Time.time;
		PLayOneShotEffect(_r_jump_big, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_r_landing(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - r_landing_time < time)
			return;

		r_landing_time = Time.time;
		PLayOneShotEffect(_r_landing, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_r_landing_big(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - r_landing_big_time < time)
			return;

		r_landing_big_time = Time.time;
		PLayOneShotEffect(_r_landing_big, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_r_meteor(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - r_meteor_time < time)
			return;

		r_meteor_time = Time.time;
		PLayOneShotEffect(_r_meteor, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_r_meteor_break(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - r_meteor_break_time < time)
			return;

		r_meteor_break_time = Time.time;
		PLayOneShotEffect(_r_meteor_break, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_r_monster_break(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - r_monster_break_time < time)
			return;

		r_monster_break_time = Time.time;
		PLayOneShotEffect(_r_monster_break, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_r_screen_clear(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - r_screen_clear_time < time)
			return;

		r_screen_clear_time = Time.time;
		PLayOneShotEffect(_r_screen_clear, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_r_second_jump_big_boy(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - r_second_jump_big_boy_time < time)
			return;

		r_second_jump_big_boy_time = Time.time;
		PLayOneShotEffect(_r_second_jump_big_boy, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_r_second_jump_big_girl(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - r_second_jump_big_girl_time < time)
			return;

		r_second_jump_big_girl_time = Time.time;
		PLayOneShotEffect(_r_second_jump_big_girl, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_r_second_jump_boy(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - r_second_jump_boy_time < time)
			return;

		r_second_jump_boy_time = Time.time;
		PLayOneShotEffect(_r_second_jump_boy, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_r_second_jump_girl(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - r_second_jump_girl_time < time)
			return;

		r_second_jump_girl_time = Time.time;
		PLayOneShotEffect(_r_second_jump_girl, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_r_speedup(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - r_speedup_time < time)
			return;

		r_speedup_time = Time.time;
		PLayOneShotEffect(_r_speedup, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_r_spring(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - r_spring_time < time)
			return;

		r_spring_time = Time.time;
		PLayOneShotEffect(_r_spring, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_r_star_fly(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - r_star_fly_time < time)
			return;

		r_star_fly_time = Time.time;
		PLayOneShotEffect(_r_star_fly, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_r_trap_appear(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - r_trap_appear_time < time)
			return;

		r_trap_appear_time = Time.time;
		PLayOneShotEffect(_r_trap_appear, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_thief_Catch(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - thief_Catch_time < time)
			return;

		thief_Catch_time = Time.time;
		PLayOneShotEffect(_thief_Catch, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_thief_drop(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - thief_drop_time < time)
			return;

		thief_drop_time = Time.time;
		PLayOneShotEffect(_thief_drop, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_thief_runaway(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - thief_runaway_time < time)
			return;

		thief_runaway_time = Time.time;
		PLayOneShotEffect(_thief_runaway, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_u_back(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - u_back_time < time)
			return;

		u_back_time = Time.time;
		PLayOneShotEffect(_u_back, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_u_bestscore(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - u_bestscore_time < time)
			return;

		u_bestscore_time = Time.time;
		PLayOneShotEffect(_u_bestscore, pit_start, pit_end, volum_start, volum_end);
	}

	/// <summary>
	/// Plays the menu music once with randomized pitch and volume on an effect source; it does not
	/// affect what PlayBackground is looping.
	/// </summary>
	public void PlayEffect_u_bgm(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - u_bgm_time < time)
			return;

		u_bgm_time = Time.time;
		PLayOneShotEffect(_u_bgm, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_u_btn_click(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - u_btn_click_time < time)
			return;

		u_btn_click_time = Time.time;
		PLayOneShotEffect(_u_btn_click, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_u_btn_click_item(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - u_btn_click_item_time < time)
			return;

		u_btn_click_item_time = Time.time;
		PLayOneShotEffect(_u_btn_click_item, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_u_buy_pet(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - u_buy_pet_time < time)
			return;

		u_buy_pet_time = Time.time;
		PLayOneShotEffect(_u_buy_pet, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_u_cancel(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - u_cancel_time < time)
			return;

		u_cancel_time = Time.time;
		PLayOneShotEffect(_u_cancel, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_u_get_coin(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - u_get_coin_time < time)
			return;

		u_get_coin_time = Time.time;
		PLayOneShotEffect(_u_get_coin, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_u_get_ruby(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - u_get_ruby_time < time)
			return;

		u_get_ruby_time = Time.time;
		PLayOneShotEffect(_u_get_ruby, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_u_holy(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - u_holy_time < time)
			return;

		u_holy_time = Time.time;
		PLayOneShotEffect(_u_holy, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_u_level_up(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - u_level_up_time < time)
			return;

		u_level_up_time = Time.time;
		PLayOneShotEffect(_u_level_up, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_u_open_treasure(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - u_open_treasure_time < time)
			return;

		u_open_treasure_time = Time.time;
		PLayOneShotEffect(_u_open_treasure, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_u_pause(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - u_pause_time < time)
			return;

		u_pause_time = Time.time;
		PLayOneShotEffect(_u_pause, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_u_rank_change(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - u_rank_change_time < time)
			return;

		u_rank_change_time = Time.time;
		PLayOneShotEffect(_u_rank_change, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_u_readygo(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - u_readygo_time < time)
			return;

		u_readygo_time = Time.time;
		PLayOneShotEffect(_u_readygo, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_u_result(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - u_result_time < time)
			return;

		u_result_time = Time.time;
		PLayOneShotEffect(_u_result, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_u_shoe_send(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - u_shoe_send_time < time)
			return;

		u_shoe_send_time = Time.time;
		PLayOneShotEffect(_u_shoe_send, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_u_shoping(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - u_shoping_time < time)
			return;

		u_shoping_time = Time.time;
		PLayOneShotEffect(_u_shoping, pit_start, pit_end, volum_start, volum_end);
	}

	public void PlayEffect_u_takephoto(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - u_takephoto_time < time)
			return;

		u_takephoto_time = Time.time;
		PLayOneShotEffect(_u_takephoto, pit_start, pit_end, volum_start, volum_end);
	}

	/// <summary>
	/// Last of the PlayEffect_ wrappers; same throttle and randomized playback on u_unlock_time.
	/// </summary>
	public void PlayEffect_u_unlock(float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float time = -1)
	{
		if (time > 0 && Time.time - u_unlock_time < time)
			return;

		u_unlock_time = Time.time;
		PLayOneShotEffect(_u_unlock, pit_start, pit_end, volum_start, volum_end);
	}


	/// <summary>
	/// Shared effect player for every Play_ method: advances the rotation cursor, resets the chosen
	/// source to pitch 1 and volume 1, and fires the clip as a one-shot.
	/// </summary>
	public void PLayOneShot(AudioClip c, float delta_time = -1)
	{
		// Fallback for a component whose sfxAudio was never set by the Instance getter: it uses
		// the AudioSources on this object itself.
		if (sfxAudio == null)
		{
			sfxAudio = GetComponents<AudioSource>();
		}
		// Reports a missing or empty source list through the error log.
		if (sfxAudio == null || sfxAudio.Length == 0)
		{
			Debug.LogError("Can phai add AudioSource vao gameobject nay");
		}
		// Pre-increment then wrap to 1: with three sources and the cursor at its initial 1, the
		// sequence is 2, 1, 2, 1 and so on, so source 0 sits outside this rotation; with two
		// sources it stays on 1.
		audio_index++;
		if (audio_index >= sfxAudio.Length)
		{
			audio_index = 1;
		}
		// Reset because a previous PLayOneShotEffect may have left this source at a random pitch
		// and volume.
		sfxAudio[audio_index].pitch = 1;
		sfxAudio[audio_index].volume = 1;
		// PlayOneShot lets clips overlap on one source instead of replacing what that source is
		// already playing.
		sfxAudio[audio_index].PlayOneShot(c);
	}

	/// <summary>
	/// Same rotation as PLayOneShot, but sets the chosen source's pitch and volume to random values
	/// within the given ranges before playing.
	/// </summary>
	public void PLayOneShotEffect(AudioClip c, float pit_start = 1, float pit_end = 1, float volum_start = 1, float volum_end = 1, float delta_time = -1)
	{
		if (sfxAudio == null)
		{
			sfxAudio = GetComponents<AudioSource>();
		}
		if (sfxAudio == null || sfxAudio.Length == 0)
		{
			Debug.LogError("Can phai add AudioSource vao gameobject nay");
		}
		audio_index++;
		if (audio_index >= sfxAudio.Length)
		{
			audio_index = 1;
		}
		// Same reset as in PLayOneShot, written right before the random draws below.
		sfxAudio[audio_index].pitch = 1;
		sfxAudio[audio_index].volume = 1;
		//su dung not
		sfxAudio[audio_index].pitch = UnityEngine.Random.Range(pit_start, pit_end);
		//su dung volume
		sfxAudio[audio_index].volume = UnityEngine.Random.Range(volum_start, volum_end);
		// Plays with whatever pitch and volume were just drawn; that setting stays on the source
		// until the next play routed to it changes it again.
		sfxAudio[audio_index].PlayOneShot(c);
	}

	/// <summary>
	/// Loops a clip on the first music source at the given volume, replacing whatever clip that
	/// source held.
	/// </summary>
	public void PlayBackground(AudioClip sound, float vovlume = 1)
	{
		// Reading Instance builds the manager and its sources if they do not exist yet, before
		// this method touches bgmAudio.
		if (Instance == null)
		{
			return;
		}
		// Without music sources there is nowhere to play, so this logs the error and returns
		// without changes.
		if (bgmAudio == null || bgmAudio.Length == 0)
		{
			Debug.LogError("Can phai add AudioSource vao gameobject nay");
			return;
		}
		// Only source 0 carries music; assigning a new clip here replaces the previous track
		// instead of layering over it.
		bgmAudio[0].clip = sound;
		// Loop is set on every call, so music keeps repeating until another clip replaces it.
		bgmAudio[0].loop = true;
		bgmAudio[0].volume = vovlume;
		// Play restarts the source from the beginning, even when the same clip was already
		// playing.
		bgmAudio[0].Play();
	}

	/// <summary>
	/// Loops the u_bgm clip on the music source at the given volume, going through the same path as
	/// PlayList_bgm, and loads the clip if it is not cached yet.
	/// </summary>
	public void PlayBackgroundMenu(float volume = 1)
	{
		if (Instance != null)
			PlayBackground(_u_bgm, volume);
	}


}
