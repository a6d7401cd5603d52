// Stand-in for the Facebook SDK's FBResult: only named in src/Facebook/FacebookDelegate.cs.
public class FBResult { }
