using UnityEngine;

[System.Serializable]
public class PlatformController : MonoBehaviour
{
  public float speed = 5;
  float speedFactor = 1;
  Vector3 start;
  Vector3 target;
  Vector3 current;
  Vector3 wanted;
  float moveSpeed;
  bool moveSpeedtype;

  public void Start() {
    start = transform.position;
    current.z = start.z;
    target = transform.Find("target").position;
    // For a diagonal path the y speed is scaled by dy/dx so both axes arrive together; e.g. dx 4,
    // dy 2 gives factor 0.5. It is a ratio of speeds, so its size is taken.
    if ((start - target).x != 0 && (start - target).y != 0)
    {
      speedFactor = Mathf.Abs((start - target).y / (start - target).x);
    }
  }

  public void Update() {
    // Exact Vector3 equality is used; MoveTowards lands on the target exactly, so the turn is
    // reached.
    if (transform.position == target)
    {
      wanted = start;
      if (start.x != target.x)
      {
        // The output is the direction sign of x travel; for a purely vertical path it stays 0.
        moveSpeed = (start.x >= target.x) ? 1 : -1;
      }
    }

    else if (transform.position == start)
    {
      wanted = target;
      if (start.x != target.x)
      {
        moveSpeed = (start.x >= target.x) ? -1 : 1;
      }
    }

    current.x = Mathf.MoveTowards(transform.position.x, wanted.x, speed * Time.deltaTime);
    current.y = Mathf.MoveTowards(transform.position.y, wanted.y, (speed * speedFactor) * Time.deltaTime);
    transform.position = current;
  }

  public float GetSpeed() {
    return speed;
  }

  public float GetOutput() {
    return moveSpeed;
  }
}
