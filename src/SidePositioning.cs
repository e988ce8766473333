using UnityEngine;
/// <summary>
/// Which screen edge SidePositioning aligns to.
/// </summary>
public enum ScreenPosition{
    left,
    right
}
/// <summary>
/// Moves the object horizontally so its renderer's edge sits pixelsFromEdge pixels inside the
/// chosen screen edge.
/// </summary>
public class SidePositioning : MonoBehaviour {
    public int pixelsFromEdge = 20;
    public ScreenPosition position;
    Vector3 ScreenPositionEdge;
    Vector3 ScreenPositionCenter;
    Vector3 newWorldPosition;
    // Use this for initialization
    void Start()
    {
    }
    public void ShowPanel()
    {
        SetupPosition();
    }
    /// <summary>
    /// Works in screen space through the first input camera and then restores y and z, so only x
    /// changes.
    /// </summary>
    public void SetupPosition()
    {
        switch (position)
        {
            case ScreenPosition.left:                
                ScreenPositionCenter = ButtonManager.instace.InputCameras[0].WorldToScreenPoint(this.transform.position);// 3D прямоугольник переводим в 2D
                ScreenPositionEdge = ButtonManager.instace.InputCameras[0].WorldToScreenPoint(new Vector3(this.renderer.bounds.min.x, this.transform.position.y, this.transform.position.z));//переводим минимальную координату прямоугольника в 2D
                // Example: center at 300 px and left edge at 250 px with a 20 px margin gives 300
                // - 250 + 20 = 70, so the left edge lands at 20.
                ScreenPositionCenter.x += -ScreenPositionEdge.x + pixelsFromEdge;//из 2D координаты прямоугольника вычитаем минимальную координату в 2D и прибавляем отступ pixelsFromEdge от края экрана
                newWorldPosition = ButtonManager.instace.InputCameras[0].ScreenToWorldPoint(ScreenPositionCenter);//2D координаты переводим в 3D
                newWorldPosition.y = this.transform.position.y;
                newWorldPosition.z = this.transform.position.z;
                this.transform.position = newWorldPosition;
                break;
            case ScreenPosition.right:
                 ScreenPositionCenter = ButtonManager.instace.InputCameras[0].WorldToScreenPoint(this.transform.position);// 3D прямоугольник переводим в 2D
                 ScreenPositionEdge = ButtonManager.instace.InputCameras[0].WorldToScreenPoint(new Vector3(this.renderer.bounds.max.x, this.transform.position.y, this.transform.position.z));//переводим максимальную координату прямоугольника в 2D
                // Example: width 1024, center at 500, right edge at 560 and a 20 px margin give
                // 1024 - 60 - 20 = 944, so the right edge lands at 1004.
                ScreenPositionCenter.x = Screen.width - (ScreenPositionEdge.x - ScreenPositionCenter.x) - pixelsFromEdge;//из ширины экрана вычитаем разницу между 2D координатой максимального х и 2D координатой прямоугольника и отступ pixelsFromEdge от края экрана
                newWorldPosition = ButtonManager.instace.InputCameras[0].ScreenToWorldPoint(ScreenPositionCenter);//2D координаты переводим в 3D
                newWorldPosition.y = this.transform.position.y;
                newWorldPosition.z = this.transform.position.z;
                this.transform.position = newWorldPosition;
                break;
        }
    }

}
