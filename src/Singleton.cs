/*
 * Base class for a persistent singleton component. The first instance to wake runs Initialize,
 * survives scene loads and becomes the shared instance. A later duplicate destroys its whole
 * GameObject.
 */
using UnityEngine;

public abstract class Singleton<T> : MonoBehaviour where T : Singleton<T>
{
	private static T m_Instance;

	public static T I
	{
		get { return GetInstance(); }
	}
	public static T GetInstance()
	{
		if ( m_Instance == null )
		{
			m_Instance = (T)FindObjectOfType( typeof( T ) );
		}
		return m_Instance;
	}

	protected abstract void Initialize();

	private void Awake()
	{
		if( m_Instance != null && m_Instance != this )
		{
			Destroy( gameObject );
			return;
		}
		
		Initialize();
		
		DontDestroyOnLoad( gameObject );
		
		m_Instance = (T)this;
	}
}
