/*
 * Declares shared contracts and value types that hold no behaviour of their own. The interfaces
 * cover input polling, touch sources, observable values, data binding, multi-part rendering,
 * child-control hosting, and several KGF GUI, map-icon, tagging and validation roles. The enums
 * cover intersection results, anchoring, alignment, orientation, drag-and-drop and gesture states,
 * and language codes. The delegates at the end each carry a dfEventCategory attribute whose string
 * puts them in groups, so several delegates share one category.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Has the same shape as UnityEngine.Input's key, axis and mouse queries, with mouse buttons picked
/// by integer index, so any class with these seven methods can stand in as the input source.
/// </summary>
public interface IInputAdapter
{
	bool GetKeyDown( KeyCode key );

	bool GetKeyUp( KeyCode key );

	float GetAxis( string axisName );

	Vector2 GetMousePosition();

	bool GetMouseButton( int button );

	bool GetMouseButtonDown( int button );

	bool GetMouseButtonUp( int button );
}

public interface IDFTouchInputSource
{
	int TouchCount { get; }

	IList<dfTouchInfo> Touches { get; }

	void Update();

	dfTouchInfo GetTouch( int index );
}

/// <summary>
/// Value is typed as object, so callers must cast it; HasChanged is read separately from Value.
/// </summary>
public interface IObservableValue
{
	object Value { get; }

	bool HasChanged { get; }
}

public interface IDataBindingComponent
{
	void Bind();

	void Unbind();
}

public interface IDFMultiRender
{
	dfList<dfRenderData> RenderMultiple();
}

/// <summary>
/// The generic and Type overloads return the dfControl they produce, while the overload taking an
/// existing child returns nothing; the generic form only accepts types deriving from dfControl.
/// </summary>
public interface IDFControlHost
{
	T AddControl< T >() where T : dfControl;

	dfControl AddControl( Type controlType );

	void AddControl( dfControl child );

	dfControl AddPrefab( GameObject prefab );
}

/// <summary>
/// None is listed first, so it is value 0 and the default of an unassigned field.
/// </summary>
public enum dfIntersectionType
{
	None,
	Inside,
	Intersecting
}

/// <summary>
/// Flags lets values be combined with |, e.g. Top|Left = 1+4 = 5.
/// </summary>
[ Flags ]
public enum dfAnchorStyle
{
	Top = 1 << 0,
	Bottom = 1 << 1,
	Left = 1 << 2,
	Right = 1 << 3,
	/// <summary>
	/// All is 15 = Top|Bottom|Left|Right (1+2+4+8), so it does not include the centering or
	/// Proportional bits.
	/// </summary>
	All = 15,
	/// <summary>
	/// The centering and Proportional values skip 16 and 32 and never share a bit with the edges,
	/// e.g. Left|CenterVertical = 4+128 = 132.
	/// </summary>
	CenterHorizontal = 64,
	CenterVertical = 128,
	Proportional = 256,
	/// <summary>
	/// Since None is 0, a test like (x &amp; None) != 0 is always false; compare x == None instead.
	/// </summary>
	None = 0
}
public enum KGFAlignmentHorizontal
{
	Left,
	Middle,
	Right
}
public enum KGFAlignmentVertical
{
	Top,
	Middle,
	Bottom
}
public interface KGFIControl
{
	void Render();
	string GetName();
	bool IsVisible();
}
public interface KGFICustomGUI
{
	string GetName();
	string GetHeaderName();
	Texture2D GetIcon();
	void Render();
}
public interface KGFICustomInspectorGUI
{
	void DrawInspectorGUI(object theObject, bool theIsPrefab);
}
public interface KGFIGui2D
{
	void RenderGUI();
	int GetLayer();
}
/// <summary>
/// Only tooltip visibility and blinking have setters here; every other member is a getter.
/// </summary>
public interface KGFIMapIcon
{
	string GetCategory();
	Color GetColor();
	Texture2D GetTextureArrow();
	bool GetRotate();
	bool GetIsVisible();
	bool GetIsArrowVisible();
	Transform GetTransform();
	string GetGameObjectName();
	GameObject GetRepresentation();
	bool GetShowToolTip();
	void SetShowToolTip(bool theShowTooltip);
	string GetToolTipText();
	float GetIconScale();
	bool GetIsBlinking();
	int GetDepth();
	void SetIsBlinking(bool theActivate);
}
public interface KGFITaggable
{
	string[] GetTags();
}
public interface KGFIValidator
{
	KGFMessageList Validate();
}
/// <summary>
/// KGFOrientation, dfControlOrientation and dfFillDirection have the same two members but are
/// distinct types, so a value of one needs an explicit cast to become another.
/// </summary>
public enum KGFOrientation
{
	Horizontal,
	Vertical
}

public enum dfControlOrientation
{
	Horizontal,
	Vertical
}
public enum dfDragDropState
{
	None,
	Dragging,
	Dropped,
	Denied,
	Cancelled,
	CancelledNoTarget
}
public enum dfFillDirection
{
	Horizontal,
	Vertical
}

/// <summary>
/// The constraint lets a handler receive the concrete gesture type instead of the dfGestureBase
/// base type.
/// </summary>
public delegate void dfGestureEventHandler< T >( T gesture )
	where T : dfGestureBase;

public enum dfGestureState
{
	None,
	Possible,
	Began,
	Changed,
	Ended,
	Cancelled,
	Failed
}
/// <summary>
/// None is value 0 and each following code takes the next integer in declared order, so inserting
/// or reordering members changes what any value stored as an integer maps to.
/// </summary>
public enum dfLanguageCode
{
  None,
  AB,
  AA,
  AF,
  SQ,
  AM,
  AR,
  AN,
  HY,
  AS,
  AE,
  AY,
  AZ,
  BA,
  EU,
  BE,
  BN,
  BH,
  BI,
  BS,
  BR,
  BG,
  MY,
  CA,
  CH,
  CE,
  ZH,
  CU,
  CV,
  KW,
  CO,
  HR,
  CS,
  DA,
  DV,
  NL,
  DZ,
  EN,
  EO,
  ET,
  FO,
  FJ,
  FI,
  FR,
  GD,
  GL,
  KA,
  DE,
  EL,
  GN,
  GU,
  HT,
  HA,
  HE,
  HZ,
  HI,
  HO,
  HU,
  IS,
  IO,
  ID,
  IA,
  IE,
  IU,
  IK,
  GA,
  IT,
  JA,
  JV,
  KL,
  KN,
  KS,
  KK,
  KM,
  KI,
  RW,
  KY,
  KV,
  KO,
  KJ,
  KU,
  LO,
  LA,
  LV,
  LI,
  LN,
  LT,
  LB,
  MK,
  MG,
  MS,
  ML,
  MT,
  GV,
  MI,
  MR,
  MH,
  MO,
  MN,
  NA,
  NV,
  ND,
  NR,
  NG,
  NE,
  SE,
  NO,
  NB,
  NN,
  NY,
  OC,
  OR,
  OM,
  OS,
  PI,
  PA,
  FA,
  PL,
  PT,
  PS,
  QU,
  RM,
  RO,
  RN,
  RU,
  SM,
  SG,
  SA,
  SC,
  SH,
  SR,
  SN,
  II,
  SD,
  SI,
  SK,
  SL,
  SO,
  ST,
  ES,
  SU,
  SW,
  SS,
  SV,
  TL,
  TY,
  TG,
  TA,
  TT,
  TE,
  TH,
  BO,
  TI,
  TO,
  TS,
  TN,
  TR,
  TK,
  TW,
  UG,
  UK,
  UR,
  UZ,
  VI,
  VO,
  WA,
  CY,
  FY,
  WO,
  XH,
  YI,
  YO,
  ZA,
  ZU
}
/// <summary>
/// The category string is reachable only through reflection on the delegate type; "Mouse Input" and
/// "Properties" each label two delegates.
/// </summary>
[ dfEventCategory( "Child Controls" ) ]
public delegate void ChildControlEventHandler( dfControl container, dfControl child );
[ dfEventCategory( "General" ) ]
public delegate void ControlCallbackHandler( dfControl control );
[ dfEventCategory( "Mouse Input" ) ]
public delegate void ControlMultiTouchEventHandler( dfControl control, dfTouchEventArgs touchData );
[ dfEventCategory( "Drag and Drop" ) ]
public delegate void DragEventHandler( dfControl control, dfDragEventArgs dragEvent );
[ dfEventCategory( "Focus" ) ]
public delegate void FocusEventHandler( dfControl control, dfFocusEventArgs args );
[ dfEventCategory( "Keyboard Input" ) ]
public delegate void KeyPressHandler( dfControl control, dfKeyEventArgs keyEvent );
[ dfEventCategory( "Mouse Input" ) ]
public delegate void MouseEventHandler( dfControl control, dfMouseEventArgs mouseEvent );
[ dfEventCategory( "Properties" ) ]
public delegate void PropertyChangedEventHandler< T >( dfControl control, T value );
[ dfEventCategory( "Animation Events" ) ]
public delegate void TweenNotification( dfTweenPlayableBase sender );
/// <summary>
/// Unlike PropertyChangedEventHandler, which passes the dfControl, this passes the sender as plain
/// object.
/// </summary>
[ dfEventCategory( "Properties" ) ]
public delegate void ValueChangedEventHandler< T >( object sender, T value );
