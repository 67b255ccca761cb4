/*
 * Runs the same downward ray test as BGLockController, for trees. Any Building-layer collider hit
 * along a ray cast down from 99 units above the object, other than the object's own, locks the
 * object at start.
 */
using UnityEngine;

public class BGLockController_tree : MonoBehaviour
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
    /// The tint is multiplied by 0.5, so 0.5 grey becomes 0.25, and no child is skipped by name;
    /// every child needs a renderer. Unlocking resets the tint to 0.5 grey.
    /// </summary>
    public void SetLock(bool _lock)
    {
        isLock = _lock;

        // 자식이 있을경우 자식의 모든 Material을 변경시킨다.
        for (int i = 0; i < transform.GetChildCount(); i++)
        {
            GameObject child = transform.GetChild(i).gameObject;

            foreach (Material childMat in child.renderer.materials)
            {
                if (_lock)
                {
                    Color color = childMat.GetColor("_TintColor");
                    color *= 0.5f;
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
