// Stand-in for NGUI's widgets: in place of drawing, each value set is written with its widget's path.
public class UIWidget {
	public string name;
	public bool enabled { get; set { field = value; Show(value); } } = true;
	protected void Show(object value) => UnityEngine.Debug.Log(name + " = " + value);
}

public class UILabel : UIWidget {
	public string text { get; set { field = value; Show(value); } }
}

public class UISprite : UIWidget {
	public string spriteName { get; set { field = value; Show(value); } }
	public float fillAmount { get; set { field = value; Show(value); } }
}
