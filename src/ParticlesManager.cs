/*
 * Spawns the fireworks prefab once, after the level manager's star count reaches _starsToCheck and
 * _delay seconds have passed. Start finds both cameras and the LevelManager by object name, and
 * Update checks these conditions every frame.
 */
using UnityEngine;

public class ParticlesManager: MonoBehaviour
{
    public Camera m_userCamera;
    public Camera m_topCamera;
    bool _isLoaded = false;
	public float _delay;
	float _loadTime = 0;
	public int _starsToCheck = 0;

	LevelManager _levelManager;
	public GameObject _fireworks;
   
    void Start () 
        {
        m_userCamera = GameObject.Find ("userCamera").camera;
        m_topCamera = GameObject.Find ("topCamera").camera;

		_levelManager = GameObject.Find("LevelManager").GetComponent<LevelManager>();
		
        }
    void Update () {
		_loadTime +=Time.deltaTime;
			if(_levelManager._getStars>=_starsToCheck && !_isLoaded &&  _loadTime>=_delay)
			{
			// The x and y of this transform are read as fractions of the screen, so x = 0.5 on a
			// 1024-pixel-wide screen gives pixel 512.
			Vector3 pos = new Vector3(transform.position.x  * Screen.width,transform.position.y  * Screen.height, 0);
			Vector3 toWorldPos;
			if(m_topCamera.enabled)
				{
				
				toWorldPos = m_topCamera.ScreenToWorldPoint(pos);
				}
			else{
					toWorldPos = m_userCamera.ScreenToWorldPoint(pos);
					}
				
			Instantiate(_fireworks, toWorldPos, _fireworks.transform.rotation);
			_isLoaded = true;
			}


		
   	}
}
