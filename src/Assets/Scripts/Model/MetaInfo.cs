/*
 * Empty common base for CarPaintInfo, PayInfo and PropInfo, with no state.
 */
using UnityEngine;

public class MetaInfo 
{

	public MetaInfo()
	{
		
	}
	

}
