/*
 * Shows a locked-block marker on the board; Create spawns the HexaHinder or BlockHinder prefab for
 * the current game type, and SetData orients it. Awake looks up the child sprites "X" and
 * "Outline", which SetData then changes.
 */
using UnityEngine;

public class BlockHinder : MonoBehaviour {

	static UIBasicSprite.Flip[] BlockFlips = new UIBasicSprite.Flip[]{UIBasicSprite.Flip.Vertically, UIBasicSprite.Flip.Nothing};
	static Vector3[] BlockInOffset = new Vector3[]{new Vector3(0.0f, 1.8f, 0.0f), new Vector3(0.0f, -1.8f, 0.0f)};

	internal UISprite mBlockIn;
	internal UISprite mBlockOut;
	internal Transform mBlockInPos;
	internal bool mIsUp;

	void Awake()
	{
		var goX = M5UIPrefs.GO_FindCall_X(gameObject, "X");
		if (goX != null) {
			mBlockIn = goX.X_GetComponent<UISprite> ();
			mBlockInPos = mBlockIn.transform;
		}

		var goOut = M5UIPrefs.GO_FindCall_X(gameObject, "Outline");
		if (goOut != null) {
			mBlockOut = goOut.X_GetComponent<UISprite> ();
		}
	}

	public void SetData(bool isUp)
	{
		mIsUp = isUp;

		// In triangle mode an upward tile keeps both sprites unflipped with the inner sprite at y
		// -1.8; otherwise both are flipped vertically and the inner sprite moves to y 1.8.
		if (BlockGameMode.gameType == BlockGameType.TRIANGLE) {

			mBlockIn.spriteName = "tri-block-locked";

			if (mIsUp) {
				mBlockIn.flip = BlockFlips [1];
				mBlockOut.flip = BlockFlips [1];
				mBlockInPos.localPosition = BlockInOffset [1];
			} else {
				mBlockIn.flip = BlockFlips [0];
				mBlockOut.flip = BlockFlips [0];
				mBlockInPos.localPosition = BlockInOffset [0];
			}
		} else if (BlockGameMode.gameType == BlockGameType.HEXA) {
			// Hexa cells have no orientation, so only the sprite name changes and isUp is just
			// stored.
			mBlockIn.spriteName = "hexa-block-locked";
		}
	}

	public static BlockHinder Create(GameObject parent)
	{
		BlockHinder newObject = null;

		if (BlockGameMode.gameType == BlockGameType.HEXA) {
			// The prefab path depends on the game type, and the spawn position is Vector3.zero.
			newObject = parent.Spawn<BlockHinder> ("addons/blockfun/HexaHinder", Vector3.zero);
		} else {
			newObject = parent.Spawn<BlockHinder> ("addons/blockfun/BlockHinder", Vector3.zero);
		}

		return newObject;
	}
}
