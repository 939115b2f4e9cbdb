/// <summary>
/// Base view model for a numeric label that holds five property objects: the number text, font
/// name, font size, horizontal pivot and alpha.
/// </summary>
[DiagramInfo("AnimeRun2")]
public class LabelNumberViewModelBase : ViewModel
{
	#region  property
	public P<string> _NumberProperty;
	public P<string> _FontNameProperty;
	public P<float> _FontSizeProperty;
	public P<Pivot> _HorizontalPivotProperty;
	public P<float> _AlphaProperty;
	#endregion

	#region  constructors
	public LabelNumberViewModelBase(LabelNumberControllerBase controller, bool initialize = true)
		: base(controller, initialize)
	{
	}

	public LabelNumberViewModelBase() :
		base()
	{
	}

	#endregion

	#region Methods

	/// <summary>
	/// Binds this instance.
	/// </summary>
	public override void Bind()
	{
		base.Bind();
		// Each property object receives this view model and a name string; all five stay null
		// until Bind runs and then are created in one pass.
		_NumberProperty = new P<string>(this, "Number");
		_FontNameProperty = new P<string>(this, "FontName");
		_FontSizeProperty = new P<float>(this, "FontSize");
		_HorizontalPivotProperty = new P<Pivot>(this, "HorizontalPivot");
		_AlphaProperty = new P<float>(this, "Alpha");
	}
	#endregion
}
