-- GetFilesByLs(path, flags): prints the listing of a folder through the device's ls.
function GetFilesByLs(path, flags)
  ls(path, flags)
end
