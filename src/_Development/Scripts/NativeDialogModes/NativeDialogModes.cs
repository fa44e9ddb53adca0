/*
 * Enums shared across the game: native dialog modes, separation direction, level limit kinds and
 * level target kinds.
 */
using UnityEngine;

// Note: These are Native Dialog Modes
namespace NativeDialogModes
{
	public enum eModes
	{
		WEBVIEW_DIALOG_MODE = 0,		
		FAST_APP_SWITCH_SHARE_DIALOG = 1
	}
}

public enum FindSeparating {
	NONE,
	HORIZONTAL,
	VERTICAL
}

public enum LIMIT {
	MOVES,
	TIME
}

public enum Target {
	SCORE,
	COLLECT,
    INGREDIENT,
    BLOCKS
}
