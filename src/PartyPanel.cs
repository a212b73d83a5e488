/*
 * An empty panel singleton that is reached through Instance; each of its methods is empty.
 */
using UnityEngine;

public class PartyPanel : SingletonMonoBehaviour<PartyPanel>
{
	void Start ()
	{
	}

	void Initiarize(){
	}

	void Update ()
	{
	}

	public void PartyPanelSetup()
	{
	}
}
