// Stand-in for the car's own driving and camera-follow scripts, which are not in this project.
using UnityEngine;

public class CarControllerV2 : MonoBehaviour { }

public class CarCameraScript : MonoBehaviour { }
