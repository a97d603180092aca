/*
 * Builds fixed hex grid layouts and serves them through footer properties typed as BlockFooter.
 * The constructor creates each HexaFooter once, and each getter returns that same instance, so a
 * change made through a returned footer stays visible to later callers.
 */
using UnityEngine;

public class BlockHexaFooter : PolygonFooter {

	HexaFooter mFooter;
	HexaFooter mInitFooter;
	HexaFooter mDefaultFooter;

	HexaFooter[] mValidInitFooters;

	public BlockHexaFooter()
	{
		mFooter = new HexaFooter();
		mFooter.width = 9;
		mFooter.height = 6;
		// With Dimension 90 and zoom 0.8, HexaFooter.SizeX is 72; the init footer's zoom of 0.54
		// gives ceil(48.6) = 49.
		mFooter.zoom = 0.8f;
		mFooter.Dimension = 90.0f;

		mInitFooter = new HexaFooter();
		mInitFooter.width = 17;
		mInitFooter.height = 6;
		mInitFooter.zoom = 0.54f;
		mInitFooter.Dimension = 90.0f;

		// Holds the same values as mFooter but is a separate object, so changing one leaves the
		// other as set here.
		mDefaultFooter = new HexaFooter();
		mDefaultFooter.width = 9;
		mDefaultFooter.height = 6;
		mDefaultFooter.zoom = 0.8f;
		mDefaultFooter.Dimension = 90.0f;

		// Five candidate starting layouts, from 17x6 up to 28x9, with zoom falling as the grid
		// grows; entries 0 and 1 differ only in Dimension, 90 against 92.
		mValidInitFooters = new HexaFooter[5];
		mValidInitFooters[0] = new HexaFooter();
		mValidInitFooters[0].width = 17;
		mValidInitFooters[0].height = 6;
		mValidInitFooters[0].zoom = 0.52f;
		mValidInitFooters[0].Dimension = 90.0f;

		mValidInitFooters[1] = new HexaFooter();
		mValidInitFooters[1].width = 17;
		mValidInitFooters[1].height = 6;
		mValidInitFooters[1].zoom = 0.52f;
		mValidInitFooters[1].Dimension = 92.0f;

		mValidInitFooters[2] = new HexaFooter();
		mValidInitFooters[2].width = 20;
		mValidInitFooters[2].height = 7;
		mValidInitFooters[2].zoom = 0.452f;
		mValidInitFooters[2].Dimension = 90.0f;

		mValidInitFooters[3] = new HexaFooter();
		mValidInitFooters[3].width = 23;
		mValidInitFooters[3].height = 8;
		mValidInitFooters[3].zoom = 0.42f;
		mValidInitFooters[3].Dimension = 90.0f;

		mValidInitFooters[4] = new HexaFooter();
		mValidInitFooters[4].width = 28;
		mValidInitFooters[4].height = 9;
		mValidInitFooters[4].zoom = 0.4f;
		mValidInitFooters[4].Dimension = 90.0f;

	}

	/// <summary>
	/// These implement PolygonFooter, so a caller holding a PolygonFooter reference gets them too.
	/// </summary>
	new public BlockFooter footer {
		get {
			return mFooter;
		}
	}

	new public BlockFooter initFooter
	{
		get {
			return mInitFooter;
		}
	}

	new public BlockFooter defaultFooter {
		get {
			return mDefaultFooter;
		}
	}

	new public BlockFooter[] validInitFooters {
		get {
			return mValidInitFooters;
		}
	}

}
