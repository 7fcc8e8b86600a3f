using System;
using UnityEngine;

/* =============================================================================================================
 * Fill This script to the camera using zoom in and zoom out, for both left and right side. There is no customize 
 * function because I already custumize it to match the unity camera.
 * =============================================================================================================*/

[Serializable]
public class zomminandout : MonoBehaviour
{
    // get the box,for the requirment when close to the wall
    public GameObject cameraactive;

    // push the camera to lower
    public virtual void down()
    {
        // If it is not over the requirment of the camera position then move it
        if ((cameraactive.transform.position.z > 5917) == false)
        {
            // At or below -83 the camera stays put, so a step from 117 ends at -83 and no further
            // down step is taken.
            if (cameraactive.transform.position.z <= -83)
            {
            }
            else
            {
                // One step is always 200 units; for example, a z of 517 becomes 317.
                float z = cameraactive.transform.position.z - 200;
                Vector3 pos = cameraactive.transform.position;
                pos.z = z;
                cameraactive.transform.position = pos;
            }
        }
        else
        {
            // Above 5917 the same z is written back, so the position does not change.
            float z = cameraactive.transform.position.z;
            Vector3 pos1 = cameraactive.transform.position;
            pos1.z = z;
            cameraactive.transform.position = pos1;
        }
    }

    // push the camera to upper
    public virtual void up()
    {
        // If it is not over the requirment of the camera position then move it
        if ((cameraactive.transform.position.z >= 5917) == false)
        {
            // Here the lower check is strict, so up still moves from exactly -83, which is where
            // down stops.
            if (cameraactive.transform.position.z < -83)
            {
            }
            else
            {
                // The upper check only tests the value before the step, so a z just under 5917 can
                // end up to 200 above it.
                float z = cameraactive.transform.position.z + 200;
                Vector3 pos = cameraactive.transform.position;
                pos.z = z;
                cameraactive.transform.position = pos;
            }
        }
        else
        {
            float z = cameraactive.transform.position.z;
            Vector3 pos1 = cameraactive.transform.position;
            pos1.z = z;
            cameraactive.transform.position = pos1;
        }
    }

    // push the camera to zoom in
    public virtual void zoomin()
    {
        // If it is not over the requirment of the camera position then move it
        if ((cameraactive.transform.position.y > 4290) == false)
        {
            // Zoom works on height y; at or below 690 the camera does not move any lower, so 890
            // goes to 690 and then stops.
            if (cameraactive.transform.position.y <= 690)
            {
            }
            else
            {
                // Zooming in lowers y by 200, bringing the camera closer to the scene.
                float y = cameraactive.transform.position.y - 200;
                Vector3 pos = cameraactive.transform.position;
                pos.y = y;
                cameraactive.transform.position = pos;
            }
        }
        else
        {
            float y = cameraactive.transform.position.y;
            Vector3 pos1 = cameraactive.transform.position;
            pos1.y = y;
            cameraactive.transform.position = pos1;
        }
    }

    // push the camera to zoom out
    public virtual void zoomout()
    {
        // If it is not over the requirment of the camera position then move it
        if ((cameraactive.transform.position.y >= 4290) == false)
        {
            // The strict check lets zoom out move from exactly 690, which is where zoom in stops.
            if (cameraactive.transform.position.y < 690)
            {
            }
            else
            {
                // The step is checked against 4290 only before it is applied, so y can end up to
                // 200 above that limit.
                float y = cameraactive.transform.position.y + 200;
                Vector3 pos = cameraactive.transform.position;
                pos.y = y;
                cameraactive.transform.position = pos;
            }
        }
        else
        {
            float y = cameraactive.transform.position.y;
            Vector3 pos1 = cameraactive.transform.position;
            pos1.y = y;
            cameraactive.transform.position = pos1;
        }
    }

    // push the camera to left
    public virtual void left()
    {
        // If it is not over the requirment of the camera position then move it
        if ((cameraactive.transform.position.x > 5085) == false)
        {
            // Left lowers x and stops at or below 85, so 285 becomes 85 and then stays there.
            if (cameraactive.transform.position.x <= 85)
            {
            }
            else
            {
                float x = cameraactive.transform.position.x - 200;
                Vector3 pos = cameraactive.transform.position;
                pos.x = x;
                cameraactive.transform.position = pos;
            }
        }
        else
        {
            float x = cameraactive.transform.position.x;
            Vector3 pos1 = cameraactive.transform.position;
            pos1.x = x;
            cameraactive.transform.position = pos1;
        }
    }

    // push the camera to right
    public virtual void right()
    {
        // If it is not over the requirment of the camera position then move it
        if ((cameraactive.transform.position.x >= 5085) == false)
        {
            // The strict check lets right move from exactly 85, which is where left stops.
            if (cameraactive.transform.position.x < 85)
            {
            }
            else
            {
                // As with the other axes, x is checked against 5085 only before the 200 step is
                // added.
                float x = cameraactive.transform.position.x + 200;
                Vector3 pos = cameraactive.transform.position;
                pos.x = x;
                cameraactive.transform.position = pos;
            }
        }
        else
        {
            float x = cameraactive.transform.position.x;
            Vector3 pos1 = cameraactive.transform.position;
            pos1.x = x;
            cameraactive.transform.position = pos1;
        }
    }

    // Use this for initialization
    public virtual void Main()
    {
    }
}
