/*
 * Checks, inside the test process, the parts of the app that need no screens: that a start
 * registers the Java names of the passcode view binding, how ToJavaObject, ToNetObject and Cast
 * convert values, and that FilterHelper narrows the adapter's entries by title.
 */
using Android.Runtime;
using Java.Interop;
using Journal.Models;

namespace Journal.Tests;

// In this process, one after another: the app's start registers the binding's types, and the
// adapter's entries are shared statics.
public class BindingAndHelpersTests
{
    [Fact]
    public void TheStartRegistersThePasscodeViewClasses()
    {
        // global:: selects the top-level Device rather than this namespace's Device; the single
        // quit command starts and stops the app, and its output is discarded.
        global::Device.Phone.Run(typeof(MainActivity).Assembly, Device.NewDataFolder(), new StringReader("quit"), TextWriter.Null);

        Assert.Equal(typeof(Hanks.PasscodeViewLib.PasscodeView), TypeManager.GetJavaToManagedType("com/hanks/passcodeview/PasscodeView"));
        Assert.Equal(typeof(Hanks.PasscodeViewLib.CircleView), TypeManager.GetJavaToManagedType("com/hanks/passcodeview/CircleView"));
        // A name that the binding does not define maps to no type.
        Assert.Null(TypeManager.GetJavaToManagedType("com/hanks/passcodeview/KeyboardView"));
    }

    [Fact]
    public void ObjectExtensionsRoundTripOnlyTheirOwnWrappers()
    {
        Assert.Equal(5, 5.ToJavaObject().ToNetObject<int>());
        Assert.Null(((string)null).ToJavaObject());
        Assert.Null(ObjectExtensions.ToNetObject<string>(null));
        // Only objects made by ToJavaObject can be unwrapped: a plain Java object makes
        // ToNetObject throw, while Cast gives null for it.
        var error = Assert.Throws<InvalidOperationException>(() => new Java.Lang.Object().ToNetObject<string>());
        Assert.StartsWith("Unable to convert to .NET object.", error.Message);
        Assert.Equal("diary", "diary".ToJavaObject().Cast<string>());
        Assert.Null(new Java.Lang.Object().Cast<string>());
    }

    [Fact]
    public void FilterHelperLeavesTheEntriesWhoseTitleHoldsTheText()
    {
        var entries = new JavaList<Entry>();
        foreach (var title in new[] { "Trip", "Road TRIP", "Garden" })
            entries.Add(new Entry { Title = title });
        var filter = new FilterHelper(new EntryRecyclerviewAdapter(null, null), entries);

        // Matching ignores case: "trip" keeps "Trip" and "Road TRIP" in their order and drops
        // "Garden"; the result is read from the adapter's static list.
        filter.InvokeFilter(new Text("trip"));
        Assert.Equal(["Trip", "Road TRIP"], EntryRecyclerviewAdapter.GetEntries().Select(e => e.Title));

        filter.InvokeFilter(new Text(""));
        Assert.Equal(3, EntryRecyclerviewAdapter.GetEntries().Count);
    }

    // A CharSequence, as the search field would hand the filter.
    class Text(string value) : Java.Lang.Object, Java.Lang.ICharSequence
    {
        public int Length() => value.Length;

        public override string ToString() => value;
    }
}
