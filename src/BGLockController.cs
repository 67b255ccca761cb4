/*
 * Marks a map object as locked when a building stands over it, and darkens its children to show
 * this. At start, a ray cast straight down from 99 units above the object collects every hit. The
 * first Building-layer collider that is not this object's own sets the lock, and BGClickController
 * checks the lock before accepting taps.
 */
using UnityEngine;

public class BGLockController : MonoBehaviour
{
    public bool				isLock = false;
    private RaycastHit		hitInfo;

    void Start()
    {
        // 해당 위치로부터 광선을 발사할 곳
        Vector3 origin = transform.position;
        origin.y += 99;

        // 광선 발사 ( -Y 방향으로 )
        Ray ray = new Ray(origin, -transform.up);
        RaycastHit[] objects = Physics.RaycastAll(ray);

        if (objects.Length > 0)
        {
            foreach (RaycastHit obj in objects)
            {
                if (obj.collider.gameObject.layer == LayerMask.NameToLayer("Building") && obj.collider != collider)
                {
                    SetLock(true);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Locking multiplies each child material's _TintColor by 0.7 and forces alpha to 1, so 0.5
    /// grey becomes 0.35; locking again darkens it further. Unlocking sets a fixed 0.5 grey.
    /// Children with Tutorial in their name are skipped, and every other child needs a renderer.
    /// </summary>
    public void SetLock(bool _lock)
    {
        isLock = _lock;

        // 자식이 있을경우 자식의 모든 Material을 변경시킨다.
        for (int i = 0; i < transform.GetChildCount(); i++)
        {
            GameObject child = transform.GetChild(i).gameObject;
            if (child.name.Contains("Tutorial"))
                continue;

            foreach (Material childMat in child.renderer.materials)
            {
                if (_lock)
                {
                    Color color = childMat.GetColor("_TintColor");
                    color *= 0.7f;
                    color.a = 1;

                    childMat.SetColor("_TintColor", color);
                }
                else
                {
                    childMat.SetColor("_TintColor", new Color(0.5f, 0.5f, 0.5f, 1.0f));
                }
            }
        }
    }
}
