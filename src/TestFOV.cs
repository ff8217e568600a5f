using UnityEngine;
public class TestFOV : MonoBehaviour
{
		/**
		 * mAngle为当前target物体相对于屏幕的比例，
		 * 比如在手机上的高度或宽度，tan()的结果为比例
		 * */
		[Range(0.0f,1.0f)]
		public float mAngle = 0.429f;
		
		// Use this for initialization
		void Start ()
		{
		
		}
		
		// Update is called once per frame
		void Update ()
		{
				//获取目标为当前相机高度的比例的反正切值
				Debug.Log (Mathf.Atan (mAngle));
		}
		void OnBecameVisible ()
		{
				renderer.material.color = Color.red;  //当被摄入此相机时，变色
		}
		void OnBecameInvisible ()
		{
				renderer.material.color = Color.white; //如果不可见，变回白色
		}
}
