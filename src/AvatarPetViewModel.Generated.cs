using UnityEngine;
using System.Collections.Generic;

public class AvatarPetViewModel : AvatarPetViewModelBase
{
	/// <summary>
	/// Initializes a new instance of the <see cref="AvatarPetViewModel"/> class.
	/// </summary>
	/// <param name="controller">Controller.</param>
	/// <param name="initialize">If set to <c>true</c> initialize.</param>
	public AvatarPetViewModel(AvatarPetControllerBase controller, bool initialize = true) : base(controller, initialize)
	{

	}

	/// <summary>
	/// Initializes a new instance of the <see cref="AvatarPetViewModel"/> class.
	/// </summary>
	public AvatarPetViewModel() { }

    /// <summary>
    /// Parent links are held only in memory, because Write saves PetId alone and never these.
    /// </summary>
    UserInfoViewModel _ParentUserInfo;
    PopupEndGameViewModel _ParentPopupEndGame;

    #region Properties

    public virtual P<int> PetIdProperty
    {
        get { return _PetIdProperty; }
    }
    
    public virtual int PetId {
        get { return _PetIdProperty.Value; }
        set { _PetIdProperty.Value = value;  }
    }

    public virtual UserInfoViewModel ParentUserInfo
    {
        get { return _ParentUserInfo; }
        set { _ParentUserInfo = value;}
    }

    public virtual PopupEndGameViewModel ParentPopupEndGame
    {
        get { return _ParentPopupEndGame; }
        set { _ParentPopupEndGame = value;}
    }

    #endregion

    #region Commands

    /// <summary>
    /// Wires the view model commands with Controller actions.
    /// </summary>
    /// <param name="controller"> Controller object.</param>
    protected override void WireCommands(Controller controller) { }

    #endregion

    #region Serialization

    /// <summary>
    /// Write the specified stream; serialization.
    /// </summary>
    /// <param name="stream"> Stream.</param>
    public override void Write(ISerializerStream stream)
    {
        base.Write(stream);
        // The "PetId" key must match the one used in Read, or a saved pet number is not restored.
        stream.SerializeInt("PetId", PetId);
    }

    /// <summary>
    /// Read the specified stream; deserialization.
    /// </summary>
    /// <param name="stream"> Stream.</param>
    public override void Read(ISerializerStream stream)
    {
        base.Read(stream);
        // Read mirrors Write: base fields are read first, then PetId under the same key.
        PetId = stream.DeserializeInt("PetId");
    }
    #endregion

    /// <summary>
    /// Releases resources.
    /// </summary>
    public override void Unbind()
    {
        base.Unbind();
    }

    #region ViewModel

    protected override void FillProperties(List<ViewModelPropertyInfo> list)
    {
        base.FillProperties(list);


        // PetId is listed after the base class entries, the only property this class adds.
        list.Add(new ViewModelPropertyInfo(_PetIdProperty, false, false, false, false));
    }

    protected override void FillCommands(List<ViewModelCommandInfo> list)
    {
        base.FillCommands(list);
    }
    #endregion
}
