/*
 * Holds one pay option that cannot change after construction. The constructor copies its arguments
 * into fields that are exposed only through get-only properties.
 */
using System;

public class PayInfo : MetaInfo
{
    private int mPayNumber;
    private String mTitle;
    private String mContent;
    private int mShowRMB;
    private String mShowTitle;
    private String mShowContent;
    private int mItemDiamond;

    public PayInfo(int number, String title, String content, int RMB, int showRMB, String showTitle,String showContent,int itemDiamond)
    {
        this.mPayNumber = number;
        this.mTitle = title;
        this.mContent = content;
        this.mShowRMB = showRMB;
        this.mShowTitle = showTitle;
        this.mShowContent = showContent;
        this.mItemDiamond = itemDiamond;
    }

    public int PayNumber
    {
        get { return this.mPayNumber;}
    }

    public String Title
    {
        get { return this.mTitle; }
    }

    public String Content
    {
        get { return this.mContent; }
    }

    /// <summary>
    /// Returns the value that was passed as showRMB.
    /// </summary>
    public int RMB
    {
        get { return this.mShowRMB; }
    }

    public String ShowTitle
    {
        get { return this.mShowTitle; }
    }

    public String ShowContent
    {
        get { return this.mShowContent; }
    }

    public int ItemDiamond
    {
        get { return this.mItemDiamond; }
    }
}
