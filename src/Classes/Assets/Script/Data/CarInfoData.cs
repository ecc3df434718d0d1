/*
 * Holds a fixed table of car definitions as a static jagged array in four rows, along with
 * thirteen consecutive integer constants numbered 0 to 12.
 */
using UnityEngine;

public class CarInfoData {
	
	//UI start point
	public const int AA_X = 0;
	/// <summary>
	/// The values run without gaps from AA_X = 0, so inserting a constant in the middle shifts the
	/// value of every constant after it.
	/// </summary>
	public const int BB_X = 1;
	public const int FF_X = 2;
	public const int SAA_NOS_X = 3;
	public const int EM_X = 4;
	public const int EU_X = 5;
	public const int RE_X = 6;
	public const int VP_X = 7;
	public const int SI_NOS_X = 8;
	public const int UP_X = 9;
	public const int HSK_X = 10;
	public const int ENF_X = 11;
	public const int SP_X = 12;
	
	/// <summary>
	/// The rows are ordered C, B, A, S, matching each entry's second argument. The first argument
	/// counts 0 to 11 across all rows without gaps, so entry 4 is RESULT[1][1]. Row sizes differ
	/// (3, 4, 3, 2), so any loop must use each row's own Length. The readonly modifier only fixes
	/// the outer array reference; its elements can still be replaced.
	/// </summary>
	public static readonly CarInfo[][] RESULT = 
	new CarInfo[][]{
		//++++++++++++++++++++ C ++++++++++++++++++++
			new CarInfo[] {
				new CarInfo(0, "C", "IMP", "logo_jeep", "WRANGLER", 230, 800f, 7000f, 1250f, 5000f, 750f, 6000f, 220f, 17f, 55f, 2, 1000, false, 4),
				new CarInfo(1, "C", "CTR", "logo_toyota", (object)"AE86", 231, 800f, 7000f, 1250f, 5000f, 750f, 6000f, 250f, 20f, 80f, 1, 1000, true, 5),
				new CarInfo(2, "C", "SPD", "logo_chevrolet", (object)"CAMARO", 232, 800f, 7000f, 1250f, 5000f, 750f, 6000f, 270f, 22f, 70f, 1, 1000, true, 6)
			},
		//++++++++++++++++++++ B ++++++++++++++++++++
			new CarInfo[] {
				new CarInfo(3, "B", "IMP", "logo_bmw", (object)"X6", 233, 800f, 7000f, 1250f, 5000f, 750f, 6000f, 280f, 23f, 55f, 2, 1000, true, 7),
				new CarInfo(4, "B", "CTR", "logo_porsche", (object)911, 234, 800f, 7000f, 1250f, 5000f, 750f, 6000f, 300f, 25f, 80f, 1, 1000, true, 8),
				new CarInfo(5, "B", "SPD", "logo_ferrari", (object)"F458", 235, 800f, 7000f, 1250f, 5000f, 750f, 6000f, 320f, 26f, 70f, 1, 1000, true, 9),
				new CarInfo(6, "B", "SPD", "logo_lamborghini", (object)"LP570", 236, 800f, 7000f, 1250f, 5000f, 750f, 6000f, 325f, 27f, 70f, 1, 1000, true, 10)
			},
		//++++++++++++++++++++ A ++++++++++++++++++++
			new CarInfo[] {
				new CarInfo(7, "A", "IMP", "logo_hummer", (object)"HX", 237, 800f, 7000f, 1250f, 5000f, 750f, 6000f, 330f, 28f, 55f, 2, 1000, true, 11),
				new CarInfo(8, "A", "CTR", "logo_ford", (object)"MUSTANG", 238, 800f, 7000f, 1250f, 5000f, 750f, 6000f, 350f, 30f, 80f, 1, 1000, true, 12),
				new CarInfo(9, "A", "SPD", "logo_lamborghini", (object)"VENENO", 239, 800f, 7000f, 1250f, 5000f, 750f, 6000f, 370f, 32f, 70f, 1, 1000, true, 13)
			},
		//++++++++++++++++++++ S ++++++++++++++++++++
			new CarInfo[] {
				new CarInfo(10, "S", "SPD", "logo_bugatti", "VEYRON", 240, 800f, 7000f, 1250f, 5000f, 750f, 6000f, 410f, 36f, 70f, 1, 1000, true, 14),
				new CarInfo(11, "S", "SPD", "logo_koenigsegg", "AGERA", 241, 800f, 7000f, 1250f, 5000f, 750f, 6000f, 415f, 37f, 70f, 1, 1000, true, 15)
			}
		};
};
