using UnityEngine;

public class tuozhuai : MonoBehaviour
{
    public System.Action Drag;
    private void OnEnable()
    {
        // Assigned on every enable, so a subclass override of DragObject is what runs on drag.
        Drag = DragObject;
    }
    Vector3 scrPos;
    Vector3 mousePos;
    /// <summary>
    /// Keeps the object's screen depth so dragging moves it only in the view plane.
    /// </summary>
    public virtual void DragObject()//拖拽物体方法
    {
        scrPos = Camera.main.WorldToScreenPoint(transform.position);//将物体从世界坐标系转换到屏幕坐标系
        mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scrPos.z);//获取鼠标位置
        transform.position = Camera.main.ScreenToWorldPoint(mousePos);//将屏幕坐标系转换到世界坐标系
    }
    private void OnMouseDrag()
    {
        if (Drag != null)
        {
            Drag();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
