/*
 * Keeps one selected tile and compares it with the next one picked: equal sprite names destroy
 * both and clear the selection; otherwise the old tile is deselected and the new one kept.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour
{
    public static GamePlay instance;
    private GameObject selectedItem;

    void Awake()
    {
        instance = this;
    }

    public void SelectOneItem(GameObject item)
    {
        // Picking the already selected tile again changes nothing.
        if (item == selectedItem) return;
        if (selectedItem != null)
        {
            if (selectedItem.GetComponent<UISprite>().spriteName == item.GetComponent<UISprite>().spriteName)
            {
                selectedItem.GetComponent<ItemScript>().DestroyMe();
                item.GetComponent<ItemScript>().DestroyMe();
                item = null;
            }
            else
            {
                selectedItem.GetComponent<ItemScript>().ToggleSelected(false);
            }
        }
        selectedItem = item;
    }
}
