/*
 * Unity component with a static instance field starting null, three boolean flags starting false,
 * and a stored Firebase dependency status with a task-taking callback.
 */
using System.Threading.Tasks;
using Firebase;
using UnityEngine;

public class FirebaseController : MonoBehaviour
{
	public static FirebaseController instance = null;

	private void Awake() { }

	public bool isFirebaseInitalized = false;
	private bool isFirebaseCheckDone = false;

	private bool isCalledInitPlugin = false;

	DependencyStatus dependencyStatus;

	private void Start() { }
	private void InitFirebase() { }

	private void Update() { }

	private void OnDependencyChecked(Task<DependencyStatus> task) { }
}
