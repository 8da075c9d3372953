-- GetFileInfo(path): prints the file's date, time and size as "MM/DD/YYYY hh:mm:ss SIZE",
-- or ENOENT when there is no such file.
function GetFileInfo(path)
  local st = fs.stat(path)
  if st.name == nil then print('ENOENT') return end
  print(os.date('%m/%d/%Y %H:%M:%S', st.time) .. ' ' .. st.size)
end
