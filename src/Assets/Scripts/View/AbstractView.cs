using UnityEngine;

//This class defines how to handle back
public class AbstractView : MonoBehaviour {
	//Handler for handle back
	public delegate bool BackDelegate();
	
	//use static to collect all views
	private const int MAX_VIEW_COUNT = 10;	
	private static AbstractView[] views = new AbstractView[MAX_VIEW_COUNT];
	private static int viewCount = 0;
	private static void AddView(AbstractView view) {
		views[viewCount++] = view;
	}

	private static void RemoveView(AbstractView view) {
		for (int i = 0; i < viewCount; i++) {
			if (view == views[i]) {
				for (int j = i + 1; j < viewCount; j++) {
					views[j - 1] = views[j];
				}
				viewCount--;
				break;
			}
		}
	}
	
	
	/**
	 * 获取当前页面数
	 */
	public static int ViewCount {
		get { return viewCount; }
	}
	
	/**
	 * 获取某一个视图句柄 
	 * 
	 * @param index 视图索引
	 * @return 视图句柄
	 */
	public static AbstractView GetView(int index) {
		return views[index];
	}
	
	/**
	 * 获取栈顶部的View
	 * 
	 * @return 栈顶部的view, 如果为空则返回null
	 */
	public static AbstractView GetTopView() {
		if (viewCount > 0) {
			return views[viewCount - 1];
		}
		return null;
	}
	
	void OnEnable() {
		AddView(this);
	}
	
	void OnDisable() {
		RemoveView(this);
	}
	

	void LateUpdate() {
	}
	
	/**
	 * 页面关闭
	 * 
	 * @param isDestroy 是否执行GameObject.Destroy() 
	 */
	public void Hide(bool isDestroy) {
		if (isDestroy) {
			GameObject.Destroy(this.gameObject);
		} else {
			this.gameObject.SetActive(false);
		}
	}
}
