// Stand-in for the EZ GUI kit's UIScrollList and UIListItemContainer (not the kit): the list clones item prefabs
// under itself and keeps them in order; no scrolling or layout.
using System.Collections.Generic;
using UnityEngine;

public class UIScrollList : MonoBehaviour {
	private List<GameObject> m_items;

	private List<GameObject> items {
		get {
			if (m_items == null)
				m_items = new List<GameObject>();
			return m_items;
		}
	}

	public IUIListObject CreateItem(GameObject prefab) {
		return CreateItem(prefab, items.Count);
	}

	// Clones prefab as an active child of the list at position in the list's order and returns its list object.
	public IUIListObject CreateItem(GameObject prefab, int position) {
		GameObject item = (GameObject)Instantiate(prefab);
		item.transform.parent = transform;
		item.SetActive(true);
		int at = position < 0 ? 0 : (position > items.Count ? items.Count : position);
		items.Insert(at, item);
		return item.GetComponent(typeof(IUIListObject)) as IUIListObject;
	}

	public void ClearList(bool destroy) {
		while (items.Count > 0)
			RemoveItem(items.Count - 1, destroy);
	}

	// Indexes outside the list are ignored.
	public void RemoveItem(int index, bool destroy) {
		if (index < 0 || index >= items.Count)
			return;
		GameObject item = items[index];
		items.RemoveAt(index);
		if (item == null)
			return;
		if (destroy)
			Destroy(item);
		else
			item.transform.parent = null;
	}
}

public class UIListItemContainer : MonoBehaviour, IUIListObject {
}
