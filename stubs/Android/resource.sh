#!/bin/sh
# Stand-in of Xamarin.Android's resource build step: aapt numbers the app's resources and writes R.java, which is
# turned into the C# class <package>.Resource (nested Attribute, Array, Color, Drawable, Id, Layout, Menu, String,
# Style... with public static int fields holding aapt's values).
# Usage: resource.sh <Resources dir> <AndroidManifest.xml> <work dir> <output .cs>
set -e
res=$1 manifest=$2 work=$3 out=$4
# aapt takes lower-case file names only; Xamarin lower-cases them and keeps the files' own case in Resource.
rm -rf "$work/res" "$work/gen"
mkdir -p "$work/gen"
for dir in "$res"/*/; do
  kind=$(basename "$dir")
  mkdir -p "$work/res/$kind"
  for file in "$dir"*; do
    cp "$file" "$work/res/$kind/$(basename "$file" | tr 'A-Z' 'a-z')"
  done
done
aapt package -f -m -J "$work/gen" -M "$manifest" -S "$work/res" -I /usr/share/android-framework-res/framework-res.apk
cases=$(for file in "$res"/*/*; do
  name=$(basename "${file%%.*}"); lower=$(echo "$name" | tr 'A-Z' 'a-z')
  [ "$name" = "$lower" ] || printf '/class %s /,/}/s/ %s=/ %s=/;' "$(basename "$(dirname "$file")")" "$lower" "$name"
done)
sed -e "$cases" \
    -e 's/^package \(.*\);/namespace \1 {/' \
    -e 's/public final class R {/public partial class Resource {/' \
    -e 's/public static final class attr /public partial class Attribute /' \
    -e 's/public static final class \([a-z]\)\([a-z]*\) /public partial class \u\1\2 /' \
    -e 's/public static final int \([A-Za-z0-9_]*\)=\(0x[0-9a-f]*\);/public static int \1 = \2;/' \
    "$(find "$work/gen" -name R.java)" > "$out"
echo "}" >> "$out"
