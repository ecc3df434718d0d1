using UnityEngine;

public class LevelInfoData
{
	
    /// <summary>
    /// 关卡编号ID
    /// </summary>
    public const int s_id = 0;
    
    /// <summary>
    /// 所属小关卡编号ID
    /// </summary>
    public const int level_idx = 1;
    
    /// <summary>
    /// 奖励金额
    /// </summary>
    public const int bonus = 2;
    
    /// <summary>
    /// 对手人数
    /// </summary>
    public const int playerCount = 3;
    
    public const int mode = 4;
    
    /// <summary>
    /// 小图
    /// </summary>
    public const int thumbnail = 5;
    
    /// <summary>
    /// 大图
    /// </summary>
    public const int thumbnail2 = 6;

    /// <summary>
    /// GAME OVER时间
    /// </summary>
    public const int condition_the_end_of_this_game_then_to_copper = 7;
    
    /// <summary>
    /// GOLD时间
    /// </summary>
    public const int condition_gold = 8;
    
    /// <summary>
    /// SILVER时间
    /// </summary>
    public const int condition_silver = 9;
    
    /// <summary>
    /// COPPER时间
    /// </summary>
    public const int condition_copper = 10;
    
    /// <summary>
    /// 准备时间
    /// </summary>
    public const int condition_prepare_time = 11;

    public const int condition_erro_time = 12;
    
    /// <summary>
    /// 选手使用的车辆ID
    /// </summary>
    public const int playerCar = 13;
    
    public const int point = 14;
    
    public const int condition_guide_time = 15;
    
    public const int isTax = 16;
    
    public const int trackId = 17;
    
    /// <summary>
    /// 该关卡限制使用的车辆
    /// </summary>
    public const int isCarLimit = 18;
    
    public const int completion_condition_map = 19;
    
    public const int completion_condition_map_wane_less = 20;

    public const int qualifiingTime = 21;

    public const int ai_select_car = 22;
    
    /// <summary>
    /// 题图
    /// </summary>
    public const int thumbnail3 = 23;
    
    public const int ai_debuff_time_scale = 24;
    
    /// <summary>
    /// 图的x缩放
    /// </summary>
    public const int scaleX = 25;
    
    /// <summary>
    /// 图的y缩放
    /// </summary>
    public const int scaleY = 26;
    
    public const int friendPaintId1 = 27;
    public const int column28 = 28;
    public const int column29 = 29;
    public const int column30 = 30;
    public const int column31 = 31;
    public const int column32 = 32;
    public const int column33 = 33;
    public const int column34 = 34;
    public const int column35 = 35;
    public const int column36 = 36;
    public const int column37 = 37;
    public const int column38 = 38;
    public const int column39 = 39;
    public const int column40 = 40;
    public const int column41 = 41;
    public const int column42 = 42;
    public const int column43 = 43;
    public const int column44 = 44;
    public const int column45 = 45;
    public const int column46 = 46;
    public const int column47 = 47;
    public const int column48 = 48;
    public const int column49 = 49;
    public const int column50 = 50;
    public const int column51 = 51;
    public const int column52 = 52;
    public const int column53 = 53;
    public const int column54 = 54;
    public const int column55 = 55;
    public const int column56 = 56;
    public const int column57 = 57;
    public const int column58 = 58;
    public const int column59 = 59;
    public const int column60 = 60;
    public const int column61 = 61;
    public const int column62 = 62;
    public const int column63 = 63;
    public const int column64 = 64;
    public static readonly LevelInfo[][] listLevelInfo = new LevelInfo[][]{
        new LevelInfo[]{new LevelInfo(0//id
                    ,null//chapterId
                    ,"guide"//type
                    ,201//bonus
                    ,"S06"//thumbnail
                    ,"thumb_S06_1"//thumbnail2
                    ,1//evelGuide
                    ,0//mode
                    ,1//copper
                    ,2//silver
                    ,3//gold
                    ,100//qualifiingTime
                    ,1//condition_prepare_time
                    ,1//point
                    ,"COIN_MUCH"//coin
                    ,true//isTax
                    ,1//laps
                    ,true//isCarLimit
                    ,2//playerCar
                    ,3//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,21/*completion_condition_time*/)},
        new LevelInfo[]{new LevelInfo(1//id
                    ,131//chapterId
                    ,"career"//type
                    ,200//bonus
                    ,"S05"//thumbnail
                    ,"thumb_S05_2"//thumbnail2
                    ,1//evelGuide
                    ,0//mode
                    ,1//copper
                    ,2//silver
                    ,3//gold
                    ,107//qualifiingTime
                    ,1//condition_prepare_time
                    ,1//point
                    ,"COIN_FEW"//coin
                    ,false//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,0//playerCar
                    ,5//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,21/*completion_condition_time*/)
        ,new LevelInfo(2//id
                    ,131//chapterId
                    ,"career"//type
                    ,200//bonus
                    ,"S05"//thumbnail
                    ,"thumb_S05_1"//thumbnail2
                    ,1//evelGuide
                    ,1//mode
                    ,74//copper
                    ,81//silver
                    ,87//gold
                    ,87//qualifiingTime
                    ,3//condition_prepare_time
                    ,1//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,0//playerCar
                    ,3//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,5/*completion_condition_time*/)
        ,new LevelInfo(3//id
                    ,131//chapterId
                    ,"career"//type
                    ,201//bonus
                    ,"S06"//thumbnail
                    ,"thumb_S06_2"//thumbnail2
                    ,1//evelGuide
                    ,2//mode
                    ,17//copper
                    ,14//silver
                    ,10//gold
                    ,92//qualifiingTime
                    ,4//condition_prepare_time
                    ,3//point
                    ,"COIN_FEW"//coin
                    ,false//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,0//playerCar
                    ,3//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,6/*completion_condition_time*/)
        ,new LevelInfo(4//id
                    ,131//chapterId
                    ,"career"//type
                    ,200//bonus
                    ,"S05"//thumbnail
                    ,"thumb_S05_2"//thumbnail2
                    ,1//evelGuide
                    ,3//mode
                    ,430//copper
                    ,360//silver
                    ,290//gold
                    ,105//qualifiingTime
                    ,5//condition_prepare_time
                    ,0//point
                    ,"COIN_MUCH"//coin
                    ,false//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,0//playerCar
                    ,0//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,7/*completion_condition_time*/)
        ,new LevelInfo(5//id
                    ,131//chapterId
                    ,"career"//type
                    ,197//bonus
                    ,"S02"//thumbnail
                    ,"thumb_S02_1"//thumbnail2
                    ,2//evelGuide
                    ,1//mode
                    ,69//copper
                    ,75//silver
                    ,81//gold
                    ,81//qualifiingTime
                    ,3//condition_prepare_time
                    ,0//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,2//playerCar
                    ,3//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,3/*completion_condition_time*/)
        ,new LevelInfo(6//id
                    ,131//chapterId
                    ,"career"//type
                    ,200//bonus
                    ,"S05"//thumbnail
                    ,"thumb_S05_1"//thumbnail2
                    ,2//evelGuide
                    ,0//mode
                    ,1//copper
                    ,2//silver
                    ,3//gold
                    ,95//qualifiingTime
                    ,1//condition_prepare_time
                    ,1//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,2//playerCar
                    ,5//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,3/*completion_condition_time*/)
        ,new LevelInfo(7//id
                    ,131//chapterId
                    ,"career"//type
                    ,197//bonus
                    ,"S02"//thumbnail
                    ,"thumb_S02_2"//thumbnail2
                    ,2//evelGuide
                    ,4//mode
                    ,3//copper
                    ,2//silver
                    ,1//gold
                    ,99//qualifiingTime
                    ,6//condition_prepare_time
                    ,2//point
                    ,"COIN_FEW"//coin
                    ,false//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,2//playerCar
                    ,0//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,6/*completion_condition_time*/)
        ,new LevelInfo(8//id
                    ,131//chapterId
                    ,"special"//type
                    ,202//bonus
                    ,"S07"//thumbnail
                    ,"thumb_CAMARO"//thumbnail2
                    ,1//evelGuide
                    ,0//mode
                    ,1//copper
                    ,2//silver
                    ,3//gold
                    ,100//qualifiingTime
                    ,2//condition_prepare_time
                    ,1//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,1//laps
                    ,true//isCarLimit
                    ,2//playerCar
                    ,5//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,5/*completion_condition_time*/)
        ,new LevelInfo(9//id
                    ,131//chapterId
                    ,"career"//type
                    ,202//bonus
                    ,"S07"//thumbnail
                    ,"thumb_S07_1"//thumbnail2
                    ,5//evelGuide
                    ,1//mode
                    ,58//copper
                    ,63//silver
                    ,68//gold
                    ,68//qualifiingTime
                    ,3//condition_prepare_time
                    ,1//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,2//playerCar
                    ,3//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,4/*completion_condition_time*/)},
        new LevelInfo[]{new LevelInfo(10//id
                    ,132//chapterId
                    ,"career"//type
                    ,198//bonus
                    ,"S03"//thumbnail
                    ,"thumb_S03_1"//thumbnail2
                    ,2//evelGuide
                    ,5//mode
                    ,3150//copper
                    ,2100//silver
                    ,1260//gold
                    ,242//qualifiingTime
                    ,6//condition_prepare_time
                    ,1//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,2//laps
                    ,false//isCarLimit
                    ,1//playerCar
                    ,0//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,8/*completion_condition_time*/)
        ,new LevelInfo(11//id
                    ,132//chapterId
                    ,"career"//type
                    ,198//bonus
                    ,"S03"//thumbnail
                    ,"thumb_S03_2"//thumbnail2
                    ,2//evelGuide
                    ,4//mode
                    ,3//copper
                    ,2//silver
                    ,1//gold
                    ,228//qualifiingTime
                    ,6//condition_prepare_time
                    ,2//point
                    ,"COIN_FEW"//coin
                    ,false//isTax
                    ,2//laps
                    ,false//isCarLimit
                    ,2//playerCar
                    ,0//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,6/*completion_condition_time*/)
        ,new LevelInfo(12//id
                    ,132//chapterId
                    ,"career"//type
                    ,200//bonus
                    ,"S05"//thumbnail
                    ,"thumb_S05_2"//thumbnail2
                    ,3//evelGuide
                    ,3//mode
                    ,860//copper
                    ,720//silver
                    ,580//gold
                    ,180//qualifiingTime
                    ,5//condition_prepare_time
                    ,1//point
                    ,"COIN_MUCH"//coin
                    ,false//isTax
                    ,2//laps
                    ,false//isCarLimit
                    ,2//playerCar
                    ,0//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,7/*completion_condition_time*/)
        ,new LevelInfo(13//id
                    ,132//chapterId
                    ,"career"//type
                    ,200//bonus
                    ,"S05"//thumbnail
                    ,"thumb_S05_1"//thumbnail2
                    ,5//evelGuide
                    ,1//mode
                    ,96//copper
                    ,105//silver
                    ,113//gold
                    ,113//qualifiingTime
                    ,3//condition_prepare_time
                    ,2//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,2//laps
                    ,false//isCarLimit
                    ,4//playerCar
                    ,3//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,4/*completion_condition_time*/)
        ,new LevelInfo(14//id
                    ,132//chapterId
                    ,"career"//type
                    ,203//bonus
                    ,"S08"//thumbnail
                    ,"thumb_S08_1"//thumbnail2
                    ,3//evelGuide
                    ,5//mode
                    ,3290//copper
                    ,2190//silver
                    ,1320//gold
                    ,231//qualifiingTime
                    ,6//condition_prepare_time
                    ,1//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,1//playerCar
                    ,0//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,9/*completion_condition_time*/)
        ,new LevelInfo(15//id
                    ,132//chapterId
                    ,"career"//type
                    ,197//bonus
                    ,"S02"//thumbnail
                    ,"thumb_S02_2"//thumbnail2
                    ,3//evelGuide
                    ,2//mode
                    ,70//copper
                    ,56//silver
                    ,42//gold
                    ,187//qualifiingTime
                    ,4//condition_prepare_time
                    ,5//point
                    ,"COIN_FEW"//coin
                    ,false//isTax
                    ,2//laps
                    ,false//isCarLimit
                    ,3//playerCar
                    ,3//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,6/*completion_condition_time*/)
        ,new LevelInfo(16//id
                    ,132//chapterId
                    ,"career"//type
                    ,201//bonus
                    ,"S06"//thumbnail
                    ,"thumb_S06_1"//thumbnail2
                    ,3//evelGuide
                    ,4//mode
                    ,3//copper
                    ,2//silver
                    ,1//gold
                    ,87//qualifiingTime
                    ,6//condition_prepare_time
                    ,5//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,0//playerCar
                    ,0//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,6/*completion_condition_time*/)
        ,new LevelInfo(17//id
                    ,132//chapterId
                    ,"special"//type
                    ,202//bonus
                    ,"S07"//thumbnail
                    ,"thumb_VENENO"//thumbnail2
                    ,3//evelGuide
                    ,0//mode
                    ,1//copper
                    ,2//silver
                    ,3//gold
                    ,78//qualifiingTime
                    ,2//condition_prepare_time
                    ,2//point
                    ,"COIN_FEW"//coin
                    ,false//isTax
                    ,1//laps
                    ,true//isCarLimit
                    ,9//playerCar
                    ,5//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,5/*completion_condition_time*/)
        ,new LevelInfo(18//id
                    ,132//chapterId
                    ,"career"//type
                    ,203//bonus
                    ,"S08"//thumbnail
                    ,"thumb_S08_1"//thumbnail2
                    ,4//evelGuide
                    ,1//mode
                    ,144//copper
                    ,157//silver
                    ,169//gold
                    ,169//qualifiingTime
                    ,3//condition_prepare_time
                    ,2//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,4//playerCar
                    ,3//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,4/*completion_condition_time*/)
        ,new LevelInfo(19//id
                    ,132//chapterId
                    ,"career"//type
                    ,203//bonus
                    ,"S08"//thumbnail
                    ,"thumb_S08_2"//thumbnail2
                    ,4//evelGuide
                    ,5//mode
                    ,3540//copper
                    ,2360//silver
                    ,1420//gold
                    ,246//qualifiingTime
                    ,6//condition_prepare_time
                    ,1//point
                    ,"COIN_FEW"//coin
                    ,false//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,1//playerCar
                    ,0//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,9/*completion_condition_time*/)
        ,new LevelInfo(20//id
                    ,132//chapterId
                    ,"career"//type
                    ,200//bonus
                    ,"S05"//thumbnail
                    ,"thumb_S05_2"//thumbnail2
                    ,4//evelGuide
                    ,0//mode
                    ,1//copper
                    ,2//silver
                    ,3//gold
                    ,242//qualifiingTime
                    ,1//condition_prepare_time
                    ,6//point
                    ,"COIN_FEW"//coin
                    ,false//isTax
                    ,3//laps
                    ,false//isCarLimit
                    ,3//playerCar
                    ,5//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(21//id
                    ,132//chapterId
                    ,"career"//type
                    ,202//bonus
                    ,"S07"//thumbnail
                    ,"thumb_S07_1"//thumbnail2
                    ,5//evelGuide
                    ,4//mode
                    ,3//copper
                    ,2//silver
                    ,1//gold
                    ,87//qualifiingTime
                    ,6//condition_prepare_time
                    ,6//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,3//playerCar
                    ,0//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(22//id
                    ,132//chapterId
                    ,"special"//type
                    ,198//bonus
                    ,"S03"//thumbnail
                    ,"thumb_AE86"//thumbnail2
                    ,4//evelGuide
                    ,0//mode
                    ,1//copper
                    ,2//silver
                    ,3//gold
                    ,351//qualifiingTime
                    ,2//condition_prepare_time
                    ,2//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,3//laps
                    ,true//isCarLimit
                    ,1//playerCar
                    ,5//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(23//id
                    ,132//chapterId
                    ,"special"//type
                    ,200//bonus
                    ,"S05"//thumbnail
                    ,"thumb_HX"//thumbnail2
                    ,4//evelGuide
                    ,0//mode
                    ,1//copper
                    ,2//silver
                    ,3//gold
                    ,210//qualifiingTime
                    ,2//condition_prepare_time
                    ,2//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,3//laps
                    ,true//isCarLimit
                    ,7//playerCar
                    ,5//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(24//id
                    ,132//chapterId
                    ,"career"//type
                    ,198//bonus
                    ,"S03"//thumbnail
                    ,"thumb_S03_2"//thumbnail2
                    ,6//evelGuide
                    ,1//mode
                    ,194//copper
                    ,212//silver
                    ,228//gold
                    ,228//qualifiingTime
                    ,3//condition_prepare_time
                    ,2//point
                    ,"COIN_FEW"//coin
                    ,false//isTax
                    ,3//laps
                    ,false//isCarLimit
                    ,4//playerCar
                    ,3//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)},
        new LevelInfo[]{new LevelInfo(25//id
                    ,133//chapterId
                    ,"career"//type
                    ,201//bonus
                    ,"S06"//thumbnail
                    ,"thumb_S06_2"//thumbnail2
                    ,6//evelGuide
                    ,3//mode
                    ,470//copper
                    ,390//silver
                    ,310//gold
                    ,77//qualifiingTime
                    ,5//condition_prepare_time
                    ,2//point
                    ,"COIN_MUCH"//coin
                    ,false//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,4//playerCar
                    ,0//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(26//id
                    ,133//chapterId
                    ,"career"//type
                    ,198//bonus
                    ,"S03"//thumbnail
                    ,"thumb_S03_1"//thumbnail2
                    ,6//evelGuide
                    ,5//mode
                    ,6300//copper
                    ,4200//silver
                    ,2520//gold
                    ,299//qualifiingTime
                    ,1//condition_prepare_time
                    ,1//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,3//laps
                    ,false//isCarLimit
                    ,4//playerCar
                    ,0//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(27//id
                    ,133//chapterId
                    ,"career"//type
                    ,202//bonus
                    ,"S07"//thumbnail
                    ,"thumb_S07_2"//thumbnail2
                    ,6//evelGuide
                    ,2//mode
                    ,70//copper
                    ,56//silver
                    ,42//gold
                    ,93//qualifiingTime
                    ,4//condition_prepare_time
                    ,7//point
                    ,"COIN_FEW"//coin
                    ,false//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,3//playerCar
                    ,3//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(28//id
                    ,133//chapterId
                    ,"career"//type
                    ,203//bonus
                    ,"S08"//thumbnail
                    ,"thumb_S08_1"//thumbnail2
                    ,6//evelGuide
                    ,4//mode
                    ,3//copper
                    ,2//silver
                    ,1//gold
                    ,185//qualifiingTime
                    ,6//condition_prepare_time
                    ,5//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,7//playerCar
                    ,0//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(29//id
                    ,133//chapterId
                    ,"career"//type
                    ,202//bonus
                    ,"S07"//thumbnail
                    ,"thumb_S07_1"//thumbnail2
                    ,6//evelGuide
                    ,0//mode
                    ,1//copper
                    ,2//silver
                    ,3//gold
                    ,85//qualifiingTime
                    ,1//condition_prepare_time
                    ,6//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,5//playerCar
                    ,5//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(30//id
                    ,133//chapterId
                    ,"career"//type
                    ,203//bonus
                    ,"S08"//thumbnail
                    ,"thumb_S08_2"//thumbnail2
                    ,6//evelGuide
                    ,1//mode
                    ,162//copper
                    ,177//silver
                    ,190//gold
                    ,190//qualifiingTime
                    ,3//condition_prepare_time
                    ,2//point
                    ,"COIN_FEW"//coin
                    ,false//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,5//playerCar
                    ,3//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(31//id
                    ,133//chapterId
                    ,"career"//type
                    ,196//bonus
                    ,"S01"//thumbnail
                    ,"thumb_S01_1"//thumbnail2
                    ,7//evelGuide
                    ,3//mode
                    ,1730//copper
                    ,1440//silver
                    ,1150//gold
                    ,289//qualifiingTime
                    ,5//condition_prepare_time
                    ,0//point
                    ,"COIN_MUCH"//coin
                    ,true//isTax
                    ,3//laps
                    ,false//isCarLimit
                    ,5//playerCar
                    ,0//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(32//id
                    ,133//chapterId
                    ,"special"//type
                    ,198//bonus
                    ,"S03"//thumbnail
                    ,"thumb_MUSTANG"//thumbnail2
                    ,6//evelGuide
                    ,0//mode
                    ,1//copper
                    ,2//silver
                    ,3//gold
                    ,257//qualifiingTime
                    ,2//condition_prepare_time
                    ,2//point
                    ,"COIN_FEW"//coin
                    ,false//isTax
                    ,3//laps
                    ,true//isCarLimit
                    ,8//playerCar
                    ,5//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(33//id
                    ,133//chapterId
                    ,"career"//type
                    ,196//bonus
                    ,"S01"//thumbnail
                    ,"thumb_S01_2"//thumbnail2
                    ,8//evelGuide
                    ,1//mode
                    ,165//copper
                    ,180//silver
                    ,194//gold
                    ,194//qualifiingTime
                    ,3//condition_prepare_time
                    ,0//point
                    ,"COIN_FEW"//coin
                    ,false//isTax
                    ,3//laps
                    ,false//isCarLimit
                    ,8//playerCar
                    ,3//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(34//id
                    ,133//chapterId
                    ,"career"//type
                    ,198//bonus
                    ,"S03"//thumbnail
                    ,"thumb_S03_1"//thumbnail2
                    ,7//evelGuide
                    ,3//mode
                    ,2050//copper
                    ,1710//silver
                    ,1370//gold
                    ,276//qualifiingTime
                    ,5//condition_prepare_time
                    ,2//point
                    ,"COIN_MUCH"//coin
                    ,true//isTax
                    ,3//laps
                    ,false//isCarLimit
                    ,6//playerCar
                    ,0//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(35//id
                    ,133//chapterId
                    ,"career"//type
                    ,203//bonus
                    ,"S08"//thumbnail
                    ,"thumb_S08_1"//thumbnail2
                    ,8//evelGuide
                    ,5//mode
                    ,4560//copper
                    ,3040//silver
                    ,1820//gold
                    ,184//qualifiingTime
                    ,1//condition_prepare_time
                    ,1//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,4//playerCar
                    ,0//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(36//id
                    ,133//chapterId
                    ,"career"//type
                    ,197//bonus
                    ,"S02"//thumbnail
                    ,"thumb_S02_1"//thumbnail2
                    ,8//evelGuide
                    ,2//mode
                    ,165//copper
                    ,132//silver
                    ,99//gold
                    ,220//qualifiingTime
                    ,4//condition_prepare_time
                    ,6//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,3//laps
                    ,false//isCarLimit
                    ,7//playerCar
                    ,3//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(37//id
                    ,133//chapterId
                    ,"special"//type
                    ,197//bonus
                    ,"S02"//thumbnail
                    ,"thumb_X6"//thumbnail2
                    ,7//evelGuide
                    ,0//mode
                    ,1//copper
                    ,2//silver
                    ,3//gold
                    ,269//qualifiingTime
                    ,2//condition_prepare_time
                    ,2//point
                    ,"COIN_FEW"//coin
                    ,false//isTax
                    ,3//laps
                    ,true//isCarLimit
                    ,3//playerCar
                    ,5//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(38//id
                    ,133//chapterId
                    ,"special"//type
                    ,203//bonus
                    ,"S08"//thumbnail
                    ,"thumb_911"//thumbnail2
                    ,7//evelGuide
                    ,0//mode
                    ,1//copper
                    ,2//silver
                    ,3//gold
                    ,206//qualifiingTime
                    ,2//condition_prepare_time
                    ,2//point
                    ,"COIN_FEW"//coin
                    ,false//isTax
                    ,1//laps
                    ,true//isCarLimit
                    ,4//playerCar
                    ,5//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(39//id
                    ,133//chapterId
                    ,"career"//type
                    ,203//bonus
                    ,"S08"//thumbnail
                    ,"thumb_S08_1"//thumbnail2
                    ,9//evelGuide
                    ,1//mode
                    ,111//copper
                    ,121//silver
                    ,130//gold
                    ,130//qualifiingTime
                    ,3//condition_prepare_time
                    ,2//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,9//playerCar
                    ,3//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)},
        new LevelInfo[]{new LevelInfo(40//id
                    ,134//chapterId
                    ,"career"//type
                    ,196//bonus
                    ,"S01"//thumbnail
                    ,"thumb_S01_1"//thumbnail2
                    ,9//evelGuide
                    ,5//mode
                    ,8020//copper
                    ,5340//silver
                    ,3210//gold
                    ,301//qualifiingTime
                    ,6//condition_prepare_time
                    ,0//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,3//laps
                    ,false//isCarLimit
                    ,4//playerCar
                    ,0//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(41//id
                    ,134//chapterId
                    ,"career"//type
                    ,198//bonus
                    ,"S03"//thumbnail
                    ,"thumb_S03_2"//thumbnail2
                    ,9//evelGuide
                    ,2//mode
                    ,103//copper
                    ,82//silver
                    ,62//gold
                    ,274//qualifiingTime
                    ,4//condition_prepare_time
                    ,5//point
                    ,"COIN_FEW"//coin
                    ,false//isTax
                    ,3//laps
                    ,false//isCarLimit
                    ,7//playerCar
                    ,3//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(42//id
                    ,134//chapterId
                    ,"career"//type
                    ,201//bonus
                    ,"S06"//thumbnail
                    ,"thumb_S06_1"//thumbnail2
                    ,9//evelGuide
                    ,4//mode
                    ,3//copper
                    ,2//silver
                    ,1//gold
                    ,61//qualifiingTime
                    ,6//condition_prepare_time
                    ,6//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,9//playerCar
                    ,0//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(43//id
                    ,134//chapterId
                    ,"career"//type
                    ,196//bonus
                    ,"S01"//thumbnail
                    ,"thumb_S01_2"//thumbnail2
                    ,9//evelGuide
                    ,0//mode
                    ,1//copper
                    ,2//silver
                    ,3//gold
                    ,256//qualifiingTime
                    ,1//condition_prepare_time
                    ,0//point
                    ,"COIN_FEW"//coin
                    ,false//isTax
                    ,3//laps
                    ,false//isCarLimit
                    ,9//playerCar
                    ,5//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(44//id
                    ,134//chapterId
                    ,"career"//type
                    ,203//bonus
                    ,"S08"//thumbnail
                    ,"thumb_S08_2"//thumbnail2
                    ,10//evelGuide
                    ,1//mode
                    ,139//copper
                    ,152//silver
                    ,163//gold
                    ,163//qualifiingTime
                    ,3//condition_prepare_time
                    ,2//point
                    ,"COIN_FEW"//coin
                    ,false//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,9//playerCar
                    ,3//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(45//id
                    ,134//chapterId
                    ,"career"//type
                    ,203//bonus
                    ,"S08"//thumbnail
                    ,"thumb_S08_1"//thumbnail2
                    ,10//evelGuide
                    ,3//mode
                    ,1220//copper
                    ,1020//silver
                    ,820//gold
                    ,162//qualifiingTime
                    ,5//condition_prepare_time
                    ,2//point
                    ,"COIN_MUCH"//coin
                    ,true//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,9//playerCar
                    ,0//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(46//id
                    ,134//chapterId
                    ,"career"//type
                    ,196//bonus
                    ,"S01"//thumbnail
                    ,"thumb_S01_1"//thumbnail2
                    ,10//evelGuide
                    ,5//mode
                    ,8440//copper
                    ,5630//silver
                    ,3380//gold
                    ,255//qualifiingTime
                    ,1//condition_prepare_time
                    ,0//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,3//laps
                    ,false//isCarLimit
                    ,8//playerCar
                    ,0//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(47//id
                    ,134//chapterId
                    ,"special"//type
                    ,196//bonus
                    ,"S01"//thumbnail
                    ,"thumb_AGERA"//thumbnail2
                    ,9//evelGuide
                    ,0//mode
                    ,1//copper
                    ,2//silver
                    ,3//gold
                    ,236//qualifiingTime
                    ,2//condition_prepare_time
                    ,0//point
                    ,"COIN_FEW"//coin
                    ,false//isTax
                    ,3//laps
                    ,true//isCarLimit
                    ,11//playerCar
                    ,5//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(48//id
                    ,134//chapterId
                    ,"career"//type
                    ,203//bonus
                    ,"S08"//thumbnail
                    ,"thumb_S08_2"//thumbnail2
                    ,10//evelGuide
                    ,1//mode
                    ,121//copper
                    ,132//silver
                    ,142//gold
                    ,142//qualifiingTime
                    ,3//condition_prepare_time
                    ,2//point
                    ,"COIN_FEW"//coin
                    ,false//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,11//playerCar
                    ,3//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(49//id
                    ,134//chapterId
                    ,"career"//type
                    ,197//bonus
                    ,"S02"//thumbnail
                    ,"thumb_S02_1"//thumbnail2
                    ,10//evelGuide
                    ,5//mode
                    ,8270//copper
                    ,5510//silver
                    ,3310//gold
                    ,208//qualifiingTime
                    ,1//condition_prepare_time
                    ,1//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,3//laps
                    ,false//isCarLimit
                    ,8//playerCar
                    ,0//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(50//id
                    ,134//chapterId
                    ,"career"//type
                    ,198//bonus
                    ,"S03"//thumbnail
                    ,"thumb_S03_1"//thumbnail2
                    ,10//evelGuide
                    ,2//mode
                    ,197//copper
                    ,158//silver
                    ,118//gold
                    ,263//qualifiingTime
                    ,4//condition_prepare_time
                    ,7//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,3//laps
                    ,false//isCarLimit
                    ,7//playerCar
                    ,3//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(51//id
                    ,134//chapterId
                    ,"career"//type
                    ,202//bonus
                    ,"S07"//thumbnail
                    ,"thumb_S07_2"//thumbnail2
                    ,10//evelGuide
                    ,4//mode
                    ,3//copper
                    ,2//silver
                    ,1//gold
                    ,55//qualifiingTime
                    ,6//condition_prepare_time
                    ,9//point
                    ,"COIN_FEW"//coin
                    ,false//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,11//playerCar
                    ,0//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(52//id
                    ,134//chapterId
                    ,"special"//type
                    ,202//bonus
                    ,"S07"//thumbnail
                    ,"thumb_F458"//thumbnail2
                    ,10//evelGuide
                    ,0//mode
                    ,1//copper
                    ,2//silver
                    ,3//gold
                    ,76//qualifiingTime
                    ,2//condition_prepare_time
                    ,2//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,1//laps
                    ,true//isCarLimit
                    ,5//playerCar
                    ,5//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(53//id
                    ,134//chapterId
                    ,"special"//type
                    ,197//bonus
                    ,"S02"//thumbnail
                    ,"thumb_LP570"//thumbnail2
                    ,10//evelGuide
                    ,0//mode
                    ,1//copper
                    ,2//silver
                    ,3//gold
                    ,232//qualifiingTime
                    ,2//condition_prepare_time
                    ,2//point
                    ,"COIN_FEW"//coin
                    ,false//isTax
                    ,3//laps
                    ,true//isCarLimit
                    ,6//playerCar
                    ,5//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(54//id
                    ,134//chapterId
                    ,"career"//type
                    ,203//bonus
                    ,"S08"//thumbnail
                    ,"thumb_S08_1"//thumbnail2
                    ,10//evelGuide
                    ,1//mode
                    ,96//copper
                    ,105//silver
                    ,113//gold
                    ,113//qualifiingTime
                    ,3//condition_prepare_time
                    ,2//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,11//playerCar
                    ,3//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)},
        new LevelInfo[]{new LevelInfo(55//id
                    ,135//chapterId
                    ,"career"//type
                    ,200//bonus
                    ,"S05"//thumbnail
                    ,"thumb_S05_2"//thumbnail2
                    ,10//evelGuide
                    ,5//mode
                    ,8660//copper
                    ,5780//silver
                    ,3470//gold
                    ,193//qualifiingTime
                    ,1//condition_prepare_time
                    ,1//point
                    ,"COIN_FEW"//coin
                    ,false//isTax
                    ,3//laps
                    ,false//isCarLimit
                    ,8//playerCar
                    ,0//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(56//id
                    ,135//chapterId
                    ,"career"//type
                    ,203//bonus
                    ,"S08"//thumbnail
                    ,"thumb_S08_2"//thumbnail2
                    ,10//evelGuide
                    ,4//mode
                    ,3//copper
                    ,2//silver
                    ,1//gold
                    ,162//qualifiingTime
                    ,6//condition_prepare_time
                    ,6//point
                    ,"COIN_FEW"//coin
                    ,false//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,11//playerCar
                    ,0//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(57//id
                    ,135//chapterId
                    ,"career"//type
                    ,197//bonus
                    ,"S02"//thumbnail
                    ,"thumb_S02_1"//thumbnail2
                    ,10//evelGuide
                    ,3//mode
                    ,2380//copper
                    ,1980//silver
                    ,1580//gold
                    ,185//qualifiingTime
                    ,5//condition_prepare_time
                    ,2//point
                    ,"COIN_MUCH"//coin
                    ,true//isTax
                    ,3//laps
                    ,false//isCarLimit
                    ,10//playerCar
                    ,0//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(58//id
                    ,135//chapterId
                    ,"career"//type
                    ,200//bonus
                    ,"S05"//thumbnail
                    ,"thumb_S05_1"//thumbnail2
                    ,10//evelGuide
                    ,2//mode
                    ,150//copper
                    ,120//silver
                    ,90//gold
                    ,200//qualifiingTime
                    ,4//condition_prepare_time
                    ,6//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,3//laps
                    ,false//isCarLimit
                    ,7//playerCar
                    ,3//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(59//id
                    ,135//chapterId
                    ,"special"//type
                    ,196//bonus
                    ,"S01"//thumbnail
                    ,"thumb_VEYRON"//thumbnail2
                    ,10//evelGuide
                    ,0//mode
                    ,1//copper
                    ,2//silver
                    ,3//gold
                    ,233//qualifiingTime
                    ,2//condition_prepare_time
                    ,0//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,3//laps
                    ,true//isCarLimit
                    ,10//playerCar
                    ,5//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(60//id
                    ,135//chapterId
                    ,"career"//type
                    ,203//bonus
                    ,"S08"//thumbnail
                    ,"thumb_S08_1"//thumbnail2
                    ,10//evelGuide
                    ,1//mode
                    ,101//copper
                    ,111//silver
                    ,119//gold
                    ,119//qualifiingTime
                    ,3//condition_prepare_time
                    ,2//point
                    ,"COIN_FEW"//coin
                    ,true//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,11//playerCar
                    ,3//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)},
        new LevelInfo[]{new LevelInfo(61//id
                    ,null//chapterId
                    ,"test"//type
                    ,201//bonus
                    ,"S06"//thumbnail
                    ,"thumb_S06_1"//thumbnail2
                    ,0//evelGuide
                    ,0//mode
                    ,1//copper
                    ,1//silver
                    ,1//gold
                    ,0//qualifiingTime
                    ,3//condition_prepare_time
                    ,2//point
                    ,"COIN_NONE"//coin
                    ,true//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,null//playerCar
                    ,0//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(62//id
                    ,null//chapterId
                    ,"test"//type
                    ,200//bonus
                    ,"S05"//thumbnail
                    ,"thumb_S05_1"//thumbnail2
                    ,0//evelGuide
                    ,0//mode
                    ,1//copper
                    ,1//silver
                    ,1//gold
                    ,0//qualifiingTime
                    ,3//condition_prepare_time
                    ,2//point
                    ,"COIN_NONE"//coin
                    ,true//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,null//playerCar
                    ,0//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)
        ,new LevelInfo(63//id
                    ,null//chapterId
                    ,"test"//type
                    ,202//bonus
                    ,"S07"//thumbnail
                    ,"thumb_S07_1"//thumbnail2
                    ,0//evelGuide
                    ,0//mode
                    ,1//copper
                    ,1//silver
                    ,1//gold
                    ,0//qualifiingTime
                    ,3//condition_prepare_time
                    ,2//point
                    ,"COIN_NONE"//coin
                    ,true//isTax
                    ,1//laps
                    ,false//isCarLimit
                    ,null//playerCar
                    ,0//playerCount
                    ,1f//completion_condition_map
                    ,1f//completion_condition_map_wane_less
                    ,null/*completion_condition_time*/)}
    	};
}
