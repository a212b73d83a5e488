using UnityEngine;
using System;

////
// どこから読んでもよいクラスたち
//
public class SystemInstance : Singleton <SystemInstance>
{
	/// <summary>
	/// Components are added in this order, and each AddComponent on an active object runs that
	/// component's Awake at once, so the managers wake in list order.
	/// </summary>
	static Type [] SYSTEM_INSTANCES =
	{
		typeof( IOTextManager ),
		typeof( PathManager ),
		typeof( OtherManager ),
		typeof( MemoryManager ),
		typeof( SaveManager ),
		typeof( CameraManager ),
		typeof( AudioManager ),
		typeof( InputManager ),
		typeof( FadeManager ),
		typeof( CsvManager ),
		typeof( BgManager ),
		typeof( BgManagerMaterial ),
		typeof( DataManager ),
		typeof( ColliderLayerManager ),
		typeof( WebViewManager ),
		typeof( AffiliateManager ),
		// ここに読み込ませたいクラス名を列挙
	};


	/// <summary>
	/// Creates one child GameObject for each listed type, names it after the type and adds that
	/// type as a component, so every manager lives under this persistent object.
	/// </summary>
	protected override void Initialize()
	{
		for( int i = 0; i < SYSTEM_INSTANCES.Length; i++ )
		{
			Type type= SYSTEM_INSTANCES [ i ];
			GameObject go = new GameObject();
			
			// 親オブジェクトの子要素にする
			go.transform.parent = this.transform;
			
			// 名前を親オブジェクトと区別する
			go.transform.name	= type.Name;
			go.AddComponent ( type );
		}
	}
}
