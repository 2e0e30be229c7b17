/*
 * Offers two coroutines against a web server: one fetches a version string and marks it ready, the
 * other posts an upload type as a form field and ignores the reply. GetNewVersion returns null
 * until a fetch succeeds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class TestAddTypeNum : MonoBehaviour
{
	private string URL;
	private string URLupdate;
	private bool checkUpdateFinish;
	private string newVersion;
	public TestAddTypeNum()
	{
		this.URL = "http://server.example:999/addTypeNum.php";
		this.URLupdate = "http://server.example:999/checkUpdate.php";
	}

	public virtual IEnumerator CheckUpdate()
	{
		// Cleared first so a new check reports null until this request succeeds; on a failed
		// request it stays false.
		this.checkUpdateFinish = false;
		WWW wUpdate = new WWW(this.URLupdate);
		yield return wUpdate;
		if (wUpdate.error != null)
		{
			wUpdate.Dispose();
			yield break;
		}
		this.newVersion = wUpdate.data;
		this.checkUpdateFinish = true;
		wUpdate.Dispose();
	}

	public virtual string GetNewVersion()
	{
		if (!this.checkUpdateFinish)
		{
			return null;
		}
		return this.newVersion;
	}

	public virtual IEnumerator Typeis(string type)
	{
		WWWForm wf = new WWWForm();
		wf.AddField("uploadType", type);
		WWW w = new WWW(this.URL, wf);
		yield return w;
		if (w.error != null)
		{
			w.Dispose();
			yield break;
		}
		w.Dispose();
	}

}
