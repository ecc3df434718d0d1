/*
 * Holds one paint entry's data: its ids, label, two image paths, two colours, shop number, lock
 * flag and paint type. The constructor turns packed integer colours into Unity Colors through
 * Utils.Int2Color. The extra alias properties near the end read the same fields under other names.
 */
using UnityEngine;

public class PaintInfo {
  private int id;
  private int classId;
  private string label;
  private string imgPath;
  private string imgPath2;

  private Color colorBegin;
  private Color colorEnd;

  private int shopNum;
  private bool isLocked;
  private int paintType;

  public PaintInfo() {}

  /// <summary>
  /// The isLocked value stored here is replaced when the constructor ends, so the flag always ends
  /// up as the GameSettings result.
  /// </summary>
  public PaintInfo(int id, int classId, string label, string imgPath, string imgPath2, int colorBegin, int colorEnd, int? shopNum, bool isLocked, int? paintType) {
    this.id = id;
    this.classId = classId;
    this.label = label;
    this.imgPath = imgPath;
    this.imgPath2 = imgPath2;
    this.colorBegin = Utils.Int2Color(colorBegin);
    this.colorEnd = Utils.Int2Color(colorEnd);
    // A null shop number or paint type is stored as -1, so code reading these ints must treat -1
    // as "not set".
    this.shopNum = shopNum == null ? -1 : shopNum.Value;
    this.isLocked = isLocked;
    this.paintType = paintType == null ? -1 : paintType.Value;
    // This runs last so that GameSettings.GetPaintLocked receives an object whose other fields are
    // already filled in.
    this.isLocked = GameSettings.GetPaintLocked(this);
  }

  public int ID {
    get {return id;}
    set {id = value;}
  }

  public int ClassID {
    get {return classId;}
    set {classId = value;}
  }

  public string Label {
    get {return label;}
    set {label = value;}
  }

  public string ImgPath {
    get {return imgPath;}
    set {imgPath = value;}
  }

  public string ImgPath2 {
    get {return imgPath2;}
    set {imgPath2 = value;}
  }

  public Color ColotBegin {
    get {return colorBegin;}
    set {colorBegin = value;}
  }

  public Color ColotEnd {
    get {return colorEnd;}
    set {colorEnd = value;}
  }

  public int ShopNum {
    get {return shopNum;}
    set {shopNum = value;}
  }

  public bool IsLocked {
    get {return isLocked;}
    set {isLocked = value;}
  }

  public int PaintType {
    get {return paintType;}
    set {paintType = value;}
  }

  /// <summary>
  /// These read-only aliases return the same backing fields, so setting ID also changes idInt and
  /// paintId.
  /// </summary>
  public int idInt { get {return id;} }
  public int paintId { get {return id;} }
  public int pid { get {return classId;} }
  public int nameKeyId { get {return shopNum;} }
  public int buyId { get {return paintType;} }
  public Color colBg { get {return colorBegin;} }
  public Color colIcon { get {return colorEnd;} }
  /// <summary>
  /// needDiamond, inscrutable and isTry all read isLocked. Only needDiamond can write it, and that
  /// write shows through all three.
  /// </summary>
  public bool needDiamond { get {return isLocked;} set {isLocked = value;} }
  public bool inscrutable { get {return isLocked;} }
  public bool isTry { get {return isLocked;} }
}
