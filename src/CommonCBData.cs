global using CommonCBData = JStruct.CommonCBData;
