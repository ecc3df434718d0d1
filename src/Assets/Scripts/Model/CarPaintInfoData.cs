/// <summary>
/// Builds, when the type is initialised, a static jagged table of 12 paint groups, one per car
/// name, holding 3 to 10 CarPaintInfo entries each. Each entry's constructor parses its colours and
/// reads PlayerPrefs, so all entries get their locked state together. In each row, the three
/// integers after the colour strings are class id, diamond price and coin price. The first entry of
/// each group is all zeros, so it starts unlocked unless the stored value is negative.
/// CarPaintModel scans the groups in order, and the JEEP groups reuse PaintName0 values from
/// MUSTANG, VEYRON and AGERA, so lookups by name return those earlier entries.
/// </summary>
public class CarPaintInfoData
{
    public CarPaintInfoData()
    {

    }

    public static readonly CarPaintInfo[][] data = new CarPaintInfo[][]
    {
		// AE86
		new CarPaintInfo[]
		{
			new CarPaintInfo("AE86_1", "AE86", "White", "Brown", "V06_BlackMap1", "255_255_255", "204_204_204", 0, 0, 0, 0, 0),
            new CarPaintInfo("AE86_2", "AE86", "DarkRed", "Brown", "V06_BlackMap1", "180_0_0", "100_0_0", 12, 0, 2, 20000, 0),
            new CarPaintInfo("AE86_3", "AE86", "White", "Black", "V06_BlackMap2", "255_255_255", "204_204_204", 13, 0, 6, 0, 6),
		},

        // EVOX
        new CarPaintInfo[]
		{
			new CarPaintInfo("EVOX_1", "EVO3", "White", "Blue", "V01_Black", "255_255_255", "204_204_204", 0, 0, 0, 0, 0),
			new CarPaintInfo("EVOX_2", "EVO3", "Green", "Blue", "V01_White", "71_188_0", "0_119_0", 12, 0, 2, 20000, 0),
			new CarPaintInfo("EVOX_3", "EVO3", "DarkRed", "Blue", "V01_Black", "180_0_0", "100_0_0", 12, 0, 2, 20000, 0),
			new CarPaintInfo("EVOX_4", "EVO3", "Black", "Blue", "V01_Red", "50_50_50", "0_0_0", 13, 0, 6, 0, 6)
		},

		// R8
		new CarPaintInfo[]
		{
			new CarPaintInfo("R8_1", "R8", "Blue", "Black", "V05_Black", "0_0_255", "0_30_190", 0, 0, 0, 0, 0),
			new CarPaintInfo("R8_2", "R8", "White", "Black", "V05_Gray", "255_255_255", "204_204_204", 0, 10000, 0, 10000, 0),
			new CarPaintInfo("R8_3", "R8", "SkyBlue", "Black", "V05_Black", "111_202_255", "0_100_240", 12, 0, 2, 20000, 0),
			new CarPaintInfo("R8_4", "R8", "MattWhite", "Black", "V05_BlackMap", "240_240_240", "153_153_153", 12, 0, 2, 20000, 0),
			new CarPaintInfo("R8_5", "R8", "SilverGray", "Black", "V05_BlackMap1", "204_204_204", "51_51_51", 12, 0, 2, 20000, 0),
			new CarPaintInfo("R8_6", "R8", "IronGray", "Black", "V05_Black", "95_100_123", "52_55_71", 13, 0, 6, 0, 6),
			new CarPaintInfo("R8_7", "R8", "Red", "Black", "V05_Black", "255_0_0", "180_0_0", 13, 0, 6, 0, 6),
			new CarPaintInfo("R8_8", "R8", "GoldBrown", "Black", "V05_Black", "255_216_0", "182_82_0", 13, 0, 6, 0, 6)
		},

		// FERRARI458
		new CarPaintInfo[]
		{
			new CarPaintInfo("F458_1", "FERRARI458", "Red", "Black", "None", "255_0_0", "180_0_0", 0, 0, 0, 0, 0),
			new CarPaintInfo("F458_2", "FERRARI458", "Yellow", "Black", "None", "255_255_0", "255_180_0", 0, 10000, 0, 10000, 0),
			new CarPaintInfo("F458_3", "FERRARI458", "SilverGray", "Black", "None", "204_204_204", "51_51_51", 12, 0, 2, 20000, 0),
			new CarPaintInfo("F458_4", "FERRARI458", "IronGray", "Black", "V04_RedMap1", "95_100_123", "52_55_71", 13, 0, 6, 0, 6),
			new CarPaintInfo("F458_5", "FERRARI458", "Red", "Black", "V04_WhiteMap1", "255_0_0", "180_0_0", 13, 0, 6, 0, 6),
			new CarPaintInfo("F458_6", "FERRARI458", "DarkRed", "Black", "V04_WhiteMap2", "180_0_0", "100_0_0", 13, 0, 6, 0, 6),
			new CarPaintInfo("F458_7", "FERRARI458", "Black", "Black", "V04_RedMap2", "50_50_50", "0_0_0", 13, 0, 6, 0, 6)
		},

		// LAMBORGHINI
		new CarPaintInfo[]
		{
			new CarPaintInfo("LP570_1", "LAMBORGHINI", "GoldYellow", "Black", "None", "255_243_140", "220_160_0", 0, 0, 0, 0, 0),
			new CarPaintInfo("LP570_2", "LAMBORGHINI", "Orange", "Black", "None", "255_150_0", "255_90_0", 0, 10000, 0, 10000, 0),
			new CarPaintInfo("LP570_3", "LAMBORGHINI", "SapphireBlue", "Black", "None", "20_0_190", "0_0_30", 12, 0, 2, 20000, 0),
			new CarPaintInfo("LP570_4", "LAMBORGHINI", "SilverWhite", "Black", "None", "255_255_255", "102_102_102", 12, 0, 2, 20000, 0),
			new CarPaintInfo("LP570_5", "LAMBORGHINI", "Pink", "Black", "None", "255_200_222", "221_64_123", 12, 0, 2, 20000, 0),
			new CarPaintInfo("LP570_6", "LAMBORGHINI", "IronGray", "Black", "None", "95_100_123", "52_55_71", 13, 0, 6, 0, 6),
			new CarPaintInfo("LP570_7", "LAMBORGHINI", "BlueGreen", "Black", "None", "0_194_155", "0_85_200", 13, 0, 6, 0, 6),
			new CarPaintInfo("LP570_8", "LAMBORGHINI", "FluorGreen", "Black", "None", "168_255_0", "40_207_0", 13, 0, 6, 0, 6),
			new CarPaintInfo("LP570_9", "LAMBORGHINI", "Purple", "Black", "None", "217_64_255", "114_2_210", 13, 0, 6, 0, 6),
			new CarPaintInfo("LP570_10", "LAMBORGHINI", "Black", "Black", "V02_WhiteMap1", "50_50_50", "0_0_0", 13, 0, 6, 0, 6)
		},

		// MUSTANG
		new CarPaintInfo[]
		{
			new CarPaintInfo("MUSTANG_1", "MUSTANG", "SilverWhite", "Black", "V07_Blue", "255_255_255", "102_102_102", 0, 0, 0, 0, 0),
			new CarPaintInfo("MUSTANG_2", "MUSTANG", "Blue", "Black", "V07_White", "0_0_255", "0_30_190", 0, 10000, 0, 10000, 0),
			new CarPaintInfo("MUSTANG_3", "MUSTANG", "Red", "Black", "V07_White", "255_0_0", "180_0_0", 12, 0, 2, 20000, 0),
			new CarPaintInfo("MUSTANG_4", "MUSTANG", "SkyBlue", "Black", "V07_White", "111_202_255", "0_100_240", 12, 0, 2, 20000, 0),
			new CarPaintInfo("MUSTANG_5", "MUSTANG", "Black", "Black", "V07_Red", "50_50_50", "0_0_0", 13, 0, 6, 0, 6),
			new CarPaintInfo("MUSTANG_6", "MUSTANG", "IronGray", "Black", "None", "95_100_123", "52_55_71", 13, 0, 6, 0, 6)
		},

		// VEYRON
		new CarPaintInfo[]
		{
			new CarPaintInfo("VEYRON_1", "BUGATTI", "Black", "Blue", "V03_RedMap2", "50_50_50", "0_0_0", 0, 0, 0, 0, 0),
			new CarPaintInfo("VEYRON_2", "BUGATTI", "CreamyYellow", "Blue", "V03_YellowMap1", "250_240_161", "227_219_150", 0, 10000, 0, 10000, 0),
			new CarPaintInfo("VEYRON_3", "BUGATTI", "CinerousGray", "Blue", "V03_GrayMap2", "189_255_225", "153_167_167", 12, 0, 2, 20000, 0),
			new CarPaintInfo("VEYRON_4", "BUGATTI", "Yellow", "Brown", "V03_BlackMap2", "255_255_0", "255_180_0", 12, 0, 2, 20000, 0),
			new CarPaintInfo("VEYRON_5", "BUGATTI", "BlackBlue", "Blue", "V03_BlueMap2", "0_31_216", "0_0_0", 13, 0, 6, 0, 6),
			new CarPaintInfo("VEYRON_6", "BUGATTI", "White", "Blue", "V03_BlueMap2", "255_255_255", "204_204_204", 13, 0, 6, 0, 6),
			new CarPaintInfo("VEYRON_7", "BUGATTI", "IronGray", "Blue", "V03_WhiteMap1", "95_100_123", "52_55_71", 13, 0, 6, 0, 6)
		},

		// AGERA
		new CarPaintInfo[]
		{
			new CarPaintInfo("AGERA_1", "AGERA", "Red", "Black", "V08_BlackMap2", "255_0_0", "180_0_0", 0, 0, 0, 0, 0),
			new CarPaintInfo("AGERA_2", "AGERA", "Yellow", "Black", "V08_BlackMap2", "255_255_0", "255_180_0", 0, 10000, 0, 10000, 0),
			new CarPaintInfo("AGERA_3", "AGERA", "IronGray", "Black", "V08_BlueMap2", "95_100_123", "52_55_71", 12, 0, 2, 20000, 0),
			new CarPaintInfo("AGERA_4", "AGERA", "White", "Black", "V08_RedMap2", "255_255_255", "204_204_204", 12, 0, 2, 20000, 0),
			new CarPaintInfo("AGERA_5", "AGERA", "BlueGreen", "Blue", "V08_WhiteMap2", "0_194_155", "0_85_200", 13, 0, 6, 0, 6),
			new CarPaintInfo("AGERA_6", "AGERA", "BrownOrange", "Brown", "V08_BlackMap2", "255_153_0", "153_51_0", 13, 0, 6, 0, 6),
			new CarPaintInfo("AGERA_7", "AGERA", "SapphireBlue", "Blue", "V08_WhiteMap2", "20_0_190", "0_0_30", 13, 0, 6, 0, 6)
		},
        //车型 jeep1
        new CarPaintInfo[]
		{
			new CarPaintInfo("MUSTANG_1", "JEEP1", "SilverWhite", "Black", "V07_Blue", "255_255_255", "102_102_102", 0, 0, 0, 0, 0),
			new CarPaintInfo("MUSTANG_2", "JEEP1", "Blue", "Black", "V07_White", "0_0_255", "0_30_190", 0, 10000, 0, 10000, 0),
			new CarPaintInfo("MUSTANG_3", "JEEP1", "Red", "Black", "V07_White", "255_0_0", "180_0_0", 12, 0, 2, 20000, 0),
			new CarPaintInfo("MUSTANG_4", "JEEP1", "SkyBlue", "Black", "V07_White", "111_202_255", "0_100_240", 12, 0, 2, 20000, 0),
			new CarPaintInfo("MUSTANG_5", "JEEP1", "Black", "Black", "V07_Red", "50_50_50", "0_0_0", 13, 0, 6, 0, 6),
			new CarPaintInfo("MUSTANG_6", "JEEP1", "IronGray", "Black", "None", "95_100_123", "52_55_71", 13, 0, 6, 0, 6)
		},
        //车型 jeep2
        new CarPaintInfo[]
		{
			new CarPaintInfo("VEYRON_1", "JEEP2", "Black", "Blue", "V03_RedMap2", "50_50_50", "0_0_0", 0, 0, 0, 0, 0),
			new CarPaintInfo("VEYRON_2", "JEEP2", "CreamyYellow", "Blue", "V03_YellowMap1", "250_240_161", "227_219_150", 0, 10000, 0, 10000, 0),
			new CarPaintInfo("VEYRON_3", "JEEP2", "CinerousGray", "Blue", "V03_GrayMap2", "189_255_225", "153_167_167", 12, 0, 2, 20000, 0),
			new CarPaintInfo("VEYRON_4", "JEEP2", "Yellow", "Brown", "V03_BlackMap2", "255_255_0", "255_180_0", 12, 0, 2, 20000, 0),
			new CarPaintInfo("VEYRON_5", "JEEP2", "BlackBlue", "Blue", "V03_BlueMap2", "0_31_216", "0_0_0", 13, 0, 6, 0, 6),
			new CarPaintInfo("VEYRON_6", "JEEP2", "White", "Blue", "V03_BlueMap2", "255_255_255", "204_204_204", 13, 0, 6, 0, 6),
			new CarPaintInfo("VEYRON_7", "JEEP2", "IronGray", "Blue", "V03_WhiteMap1", "95_100_123", "52_55_71", 13, 0, 6, 0, 6)
		},
        //车型 jeep3
        new CarPaintInfo[]
		{
			new CarPaintInfo("AGERA_1", "JEEP3", "Red", "Black", "V08_BlackMap2", "255_0_0", "180_0_0", 0, 0, 0, 0, 0),
			new CarPaintInfo("AGERA_2", "JEEP3", "Yellow", "Black", "V08_BlackMap2", "255_255_0", "255_180_0", 0, 10000, 0, 10000, 0),
			new CarPaintInfo("AGERA_3", "JEEP3", "IronGray", "Black", "V08_BlueMap2", "95_100_123", "52_55_71", 12, 0, 2, 20000, 0),
			new CarPaintInfo("AGERA_4", "JEEP3", "White", "Black", "V08_RedMap2", "255_255_255", "204_204_204", 12, 0, 2, 20000, 0),
			new CarPaintInfo("AGERA_5", "JEEP3", "BlueGreen", "Blue", "V08_WhiteMap2", "0_194_155", "0_85_200", 13, 0, 6, 0, 6),
			new CarPaintInfo("AGERA_6", "JEEP3", "BrownOrange", "Brown", "V08_BlackMap2", "255_153_0", "153_51_0", 13, 0, 6, 0, 6),
			new CarPaintInfo("AGERA_7", "JEEP3", "SapphireBlue", "Blue", "V08_WhiteMap2", "20_0_190", "0_0_30", 13, 0, 6, 0, 6)
		},
        //车型 jeep4
        new CarPaintInfo[]
		{
			new CarPaintInfo("AGERA_1", "JEEP4", "Red", "Black", "V08_BlackMap2", "255_0_0", "180_0_0", 0, 0, 0, 0, 0),
			new CarPaintInfo("AGERA_2", "JEEP4", "Yellow", "Black", "V08_BlackMap2", "255_255_0", "255_180_0", 0, 10000, 0, 10000, 0),
			new CarPaintInfo("AGERA_3", "JEEP4", "IronGray", "Black", "V08_BlueMap2", "95_100_123", "52_55_71", 12, 0, 2, 20000, 0),
			new CarPaintInfo("AGERA_4", "JEEP4", "White", "Black", "V08_RedMap2", "255_255_255", "204_204_204", 12, 0, 2, 20000, 0),
			new CarPaintInfo("AGERA_5", "JEEP4", "BlueGreen", "Blue", "V08_WhiteMap2", "0_194_155", "0_85_200", 13, 0, 6, 0, 6),
			new CarPaintInfo("AGERA_6", "JEEP4", "BrownOrange", "Brown", "V08_BlackMap2", "255_153_0", "153_51_0", 13, 0, 6, 0, 6),
			new CarPaintInfo("AGERA_7", "JEEP4", "SapphireBlue", "Blue", "V08_WhiteMap2", "20_0_190", "0_0_30", 13, 0, 6, 0, 6)
		}
    };
}
