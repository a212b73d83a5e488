/*
 * Gives each component type a lazily found single instance. Instance returns the cached object,
 * searches the scene when nothing is cached, and logs a warning if the search finds none. Awake
 * keeps the first instance and destroys only the duplicate component, leaving its GameObject in
 * place.
 */
using UnityEngine;

public class SingletonMonoBehaviour<T> : MonoBehaviour where T : SingletonMonoBehaviour<T>
{
	static protected T instance;
	
	public static T Instance
	{
	    get
	    {
	        if( instance == null )
	        {
	            instance = (T)FindObjectOfType(typeof(T));
	     
	            if( instance == null )
	            {
	                Debug.LogWarning( typeof(T) + "is nothing" );
	            }
	        }
	            return instance;
	    }
	}

	protected void Awake()
	{
		CheckInstance();
	}

	protected bool CheckInstance()
	{
		if( instance == null )
		{
			instance = (T)this;
			return true;
		}else if( Instance == this )
		{
			return true;
		}
		
		Destroy( this );
		return false;
	}
}
